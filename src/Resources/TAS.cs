/*
 * Declares the table and relation fields of a typed DataSet, plus nested DataTable classes that
 * each hold only int key columns. Every table class derives from TASDataTable, whose constructor
 * adds one int column per name it is given. Each nested class then exposes those columns through
 * properties that look them up by name. Tables are tied together only by shared column names.
 * NEW_TA_Id sits in NEW_TA and in nine other tables. EXT_STORE_Id, CUSTOMER_Id, ART_SALE_Id,
 * TOTAL_Id and MEDIA_Id each join one of those tables to the tables under it. The constructor runs
 * InitClass inside a BeginInit/EndInit pair.
 */
namespace NexoImporterFakturXML.Resources {
    /// <summary>
    ///Druga część typowanego DataSet z TAS.Designer.cs: pola tabel i relacji, konstruktor i klasy tabel
    ///z kolumnami kluczy, po których tabele są powiązane.
    ///</summary>
    public partial class TAS {
        
        /// <summary>
        /// There are nineteen table fields, declared in the same order as the nested classes below.
        /// None has an initializer, so each is null until assigned.
        /// </summary>
        private NEW_TADataTable tableNEW_TA;
        private HEADERDataTable tableHEADER;
        private EXT_STOREDataTable tableEXT_STORE;
        private HEADOFFICEDataTable tableHEADOFFICE;
        private CUSTOMERDataTable tableCUSTOMER;
        private KEY_CUSTOMERDataTable tableKEY_CUSTOMER;
        private CARD_HOLDERDataTable tableCARD_HOLDER;
        private INVOICE_IDDataTable tableINVOICE_ID;
        private ART_SALEDataTable tableART_SALE;
        private ARTICLEDataTable tableARTICLE;
        private dTaPiecePriceDataTable tabledTaPiecePrice;
        private dTaTotalContentOfPieceDataTable tabledTaTotalContentOfPiece;
        private VATDataTable tableVAT;
        private TOTALDataTable tableTOTAL;
        private szTotalInWordsDataTable tableszTotalInWords;
        private dGrossDiscountDataTable tabledGrossDiscount;
        private DISC_STATDataTable tableDISC_STAT;
        private MEDIADataTable tableMEDIA;
        private PAYMENTDataTable tablePAYMENT;
        
        /// <summary>
        /// There are eighteen relation fields, one fewer than the tables. Each name pairs two
        /// tables that both declare a common key column below, for example relationART_SALE_ARTICLE
        /// and ART_SALE_Id. Every table except NEW_TA appears exactly once as the second name, and
        /// NEW_TA never does, so by name the relations form a tree rooted at NEW_TA.
        /// </summary>
        private global::System.Data.DataRelation relationNEW_TA_HEADER;
        private global::System.Data.DataRelation relationNEW_TA_EXT_STORE;
        private global::System.Data.DataRelation relationEXT_STORE_HEADOFFICE;
        private global::System.Data.DataRelation relationNEW_TA_CUSTOMER;
        private global::System.Data.DataRelation relationCUSTOMER_KEY_CUSTOMER;
        private global::System.Data.DataRelation relationCUSTOMER_CARD_HOLDER;
        private global::System.Data.DataRelation relationNEW_TA_INVOICE_ID;
        private global::System.Data.DataRelation relationNEW_TA_ART_SALE;
        private global::System.Data.DataRelation relationART_SALE_ARTICLE;
        private global::System.Data.DataRelation relationART_SALE_dTaPiecePrice;
        private global::System.Data.DataRelation relationART_SALE_dTaTotalContentOfPiece;
        private global::System.Data.DataRelation relationNEW_TA_VAT;
        private global::System.Data.DataRelation relationNEW_TA_TOTAL;
        private global::System.Data.DataRelation relationTOTAL_szTotalInWords;
        private global::System.Data.DataRelation relationTOTAL_dGrossDiscount;
        private global::System.Data.DataRelation relationNEW_TA_DISC_STAT;
        private global::System.Data.DataRelation relationNEW_TA_MEDIA;
        private global::System.Data.DataRelation relationMEDIA_PAYMENT;
        
        /// <summary>
        /// BeginInit and EndInit are the DataSet's ISupportInitialize pair. InitClass runs between
        /// them, so its setup happens while the DataSet is marked as initializing. Leaving out
        /// EndInit would leave the DataSet in that state.
        /// </summary>
        public TAS() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// This is the shared base of all nineteen table classes. It only creates columns, so each
        /// derived class defines its schema entirely through the names it passes to the base
        /// constructor.
        /// </summary>
        public abstract class TASDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// tableName becomes the TableName, and the columns are added in the order given, so
            /// the first name gets ordinal 0. For example, EXT_STORE gets NEW_TA_Id at 0 and
            /// EXT_STORE_Id at 1. An empty list gives a table with no columns. A repeated name
            /// makes Columns.Add throw DuplicateNameException.
            /// </summary>
            protected TASDataTable(string tableName, params string[] columnNames) : base(tableName) {
                foreach (string columnName in columnNames) {
                    // Every key column is typed int. None is marked unique, non-null or
                    // auto-increment here.
                    this.Columns.Add(columnName, typeof(int));
                }
            }
            
            // kolumny są czytane wprost z Columns, więc po wczytaniu schematu nie ma czego odświeżać
            internal void InitVars() {
            }
        }
        
        public partial class NEW_TADataTable : TASDataTable {
            
            /// <summary>
            /// NEW_TA holds only NEW_TA_Id, which HEADER, EXT_STORE, CUSTOMER, INVOICE_ID,
            /// ART_SALE, VAT, TOTAL, DISC_STAT and MEDIA also declare.
            /// </summary>
            public NEW_TADataTable() : base("NEW_TA", "NEW_TA_Id") {
            }
            
            /// <summary>
            /// The column is looked up by name on every call rather than cached, so the property
            /// reflects Columns as it is now. If the column were missing, the string indexer would
            /// return null instead of throwing. The same holds for every column property below.
            /// </summary>
            public global::System.Data.DataColumn NEW_TA_IdColumn {
                get {
                    return this.Columns["NEW_TA_Id"];
                }
            }
        }
        
        public partial class HEADERDataTable : TASDataTable {
            
            /// <summary>
            /// HEADER declares no key of its own that another table shares.
            /// </summary>
            public HEADERDataTable() : base("HEADER", "NEW_TA_Id") {
            }
            
            public global::System.Data.DataColumn NEW_TA_IdColumn {
                get {
                    return this.Columns["NEW_TA_Id"];
                }
            }
        }
        
        public partial class EXT_STOREDataTable : TASDataTable {
            
            /// <summary>
            /// This table has two keys: NEW_TA_Id matches NEW_TA, and EXT_STORE_Id is shared with
            /// HEADOFFICE. CUSTOMER, ART_SALE, TOTAL and MEDIA follow the same two-key pattern.
            /// </summary>
            public EXT_STOREDataTable() : base("EXT_STORE", "NEW_TA_Id", "EXT_STORE_Id") {
            }
            
            public global::System.Data.DataColumn NEW_TA_IdColumn {
                get {
                    return this.Columns["NEW_TA_Id"];
                }
            }
            
            public global::System.Data.DataColumn EXT_STORE_IdColumn {
                get {
                    return this.Columns["EXT_STORE_Id"];
                }
            }
        }
        
        public partial class HEADOFFICEDataTable : TASDataTable {
            
            /// <summary>
            /// HEADOFFICE holds only EXT_STORE_Id, the key it shares with EXT_STORE.
            /// </summary>
            public HEADOFFICEDataTable() : base("HEADOFFICE", "EXT_STORE_Id") {
            }
            
            public global::System.Data.DataColumn EXT_STORE_IdColumn {
                get {
                    return this.Columns["EXT_STORE_Id"];
                }
            }
        }
        
        public partial class CUSTOMERDataTable : TASDataTable {
            
            /// <summary>
            /// CUSTOMER_Id is declared by both KEY_CUSTOMER and CARD_HOLDER, so one CUSTOMER key
            /// value can match rows in both tables.
            /// </summary>
            public CUSTOMERDataTable() : base("CUSTOMER", "NEW_TA_Id", "CUSTOMER_Id") {
            }
            
            public global::System.Data.DataColumn NEW_TA_IdColumn {
                get {
                    return this.Columns["NEW_TA_Id"];
                }
            }
            
            public global::System.Data.DataColumn CUSTOMER_IdColumn {
                get {
                    return this.Columns["CUSTOMER_Id"];
                }
            }
        }
        
        public partial class KEY_CUSTOMERDataTable : TASDataTable {
            
            public KEY_CUSTOMERDataTable() : base("KEY_CUSTOMER", "CUSTOMER_Id") {
            }
            
            public global::System.Data.DataColumn CUSTOMER_IdColumn {
                get {
                    return this.Columns["CUSTOMER_Id"];
                }
            }
        }
        
        public partial class CARD_HOLDERDataTable : TASDataTable {
            
            public CARD_HOLDERDataTable() : base("CARD_HOLDER", "CUSTOMER_Id") {
            }
            
            public global::System.Data.DataColumn CUSTOMER_IdColumn {
                get {
                    return this.Columns["CUSTOMER_Id"];
                }
            }
        }
        
        public partial class INVOICE_IDDataTable : TASDataTable {
            
            public INVOICE_IDDataTable() : base("INVOICE_ID", "NEW_TA_Id") {
            }
            
            public global::System.Data.DataColumn NEW_TA_IdColumn {
                get {
                    return this.Columns["NEW_TA_Id"];
                }
            }
        }
        
        public partial class ART_SALEDataTable : TASDataTable {
            
            /// <summary>
            /// ART_SALE_Id is shared by three tables: ARTICLE, dTaPiecePrice and
            /// dTaTotalContentOfPiece. That is the most of any second-level key.
            /// </summary>
            public ART_SALEDataTable() : base("ART_SALE", "NEW_TA_Id", "ART_SALE_Id") {
            }
            
            public global::System.Data.DataColumn NEW_TA_IdColumn {
                get {
                    return this.Columns["NEW_TA_Id"];
                }
            }
            
            public global::System.Data.DataColumn ART_SALE_IdColumn {
                get {
                    return this.Columns["ART_SALE_Id"];
                }
            }
        }
        
        public partial class ARTICLEDataTable : TASDataTable {
            
            public ARTICLEDataTable() : base("ARTICLE", "ART_SALE_Id") {
            }
            
            public global::System.Data.DataColumn ART_SALE_IdColumn {
                get {
                    return this.Columns["ART_SALE_Id"];
                }
            }
        }
        
        public partial class dTaPiecePriceDataTable : TASDataTable {
            
            public dTaPiecePriceDataTable() : base("dTaPiecePrice", "ART_SALE_Id") {
            }
            
            public global::System.Data.DataColumn ART_SALE_IdColumn {
                get {
                    return this.Columns["ART_SALE_Id"];
                }
            }
        }
        
        public partial class dTaTotalContentOfPieceDataTable : TASDataTable {
            
            public dTaTotalContentOfPieceDataTable() : base("dTaTotalContentOfPiece", "ART_SALE_Id") {
            }
            
            public global::System.Data.DataColumn ART_SALE_IdColumn {
                get {
                    return this.Columns["ART_SALE_Id"];
                }
            }
        }
        
        public partial class VATDataTable : TASDataTable {
            
            public VATDataTable() : base("VAT", "NEW_TA_Id") {
            }
            
            public global::System.Data.DataColumn NEW_TA_IdColumn {
                get {
                    return this.Columns["NEW_TA_Id"];
                }
            }
        }
        
        public partial class TOTALDataTable : TASDataTable {
            
            /// <summary>
            /// TOTAL_Id is shared with szTotalInWords and dGrossDiscount.
            /// </summary>
            public TOTALDataTable() : base("TOTAL", "NEW_TA_Id", "TOTAL_Id") {
            }
            
            public global::System.Data.DataColumn NEW_TA_IdColumn {
                get {
                    return this.Columns["NEW_TA_Id"];
                }
            }
            
            public global::System.Data.DataColumn TOTAL_IdColumn {
                get {
                    return this.Columns["TOTAL_Id"];
                }
            }
        }
        
        public partial class szTotalInWordsDataTable : TASDataTable {
            
            public szTotalInWordsDataTable() : base("szTotalInWords", "TOTAL_Id") {
            }
            
            public global::System.Data.DataColumn TOTAL_IdColumn {
                get {
                    return this.Columns["TOTAL_Id"];
                }
            }
        }
        
        public partial class dGrossDiscountDataTable : TASDataTable {
            
            public dGrossDiscountDataTable() : base("dGrossDiscount", "TOTAL_Id") {
            }
            
            public global::System.Data.DataColumn TOTAL_IdColumn {
                get {
                    return this.Columns["TOTAL_Id"];
                }
            }
        }
        
        public partial class DISC_STATDataTable : TASDataTable {
            
            public DISC_STATDataTable() : base("DISC_STAT", "NEW_TA_Id") {
            }
            
            public global::System.Data.DataColumn NEW_TA_IdColumn {
                get {
                    return this.Columns["NEW_TA_Id"];
                }
            }
        }
        
        public partial class MEDIADataTable : TASDataTable {
            
            /// <summary>
            /// MEDIA_Id is shared only with PAYMENT.
            /// </summary>
            public MEDIADataTable() : base("MEDIA", "NEW_TA_Id", "MEDIA_Id") {
            }
            
            public global::System.Data.DataColumn NEW_TA_IdColumn {
                get {
                    return this.Columns["NEW_TA_Id"];
                }
            }
            
            public global::System.Data.DataColumn MEDIA_IdColumn {
                get {
                    return this.Columns["MEDIA_Id"];
                }
            }
        }
        
        public partial class PAYMENTDataTable : TASDataTable {
            
            /// <summary>
            /// Like the other tables below a second-level key, PAYMENT holds a single int key and
            /// nothing else.
            /// </summary>
            public PAYMENTDataTable() : base("PAYMENT", "MEDIA_Id") {
            }
            
            public global::System.Data.DataColumn MEDIA_IdColumn {
                get {
                    return this.Columns["MEDIA_Id"];
                }
            }
        }
    }
}
