// Stand-in for the maker's helper (ApiNexoDodatki.Helpers): re-renders a control through its dispatcher.
using System;
using System.Windows;
using System.Windows.Threading;

namespace ApiNexoDodatki.Helpers
{
    public static class UIElementExtensions
    {
        private static readonly Action pustaAkcja = delegate { };

        public static void Refresh(this UIElement uiElement)
        {
            uiElement.Dispatcher.Invoke(DispatcherPriority.Render, pustaAkcja);
        }
    }
}
