namespace NexoImporterFakturXML.Resources {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class TAS : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableNEW_TA = ((NEW_TADataTable)(base.Tables["NEW_TA"]));
            if ((initTable == true)) {
                if ((this.tableNEW_TA != null)) {
                    this.tableNEW_TA.InitVars();
                }
            }
            this.tableHEADER = ((HEADERDataTable)(base.Tables["HEADER"]));
            if ((initTable == true)) {
                if ((this.tableHEADER != null)) {
                    this.tableHEADER.InitVars();
                }
            }
            this.tableEXT_STORE = ((EXT_STOREDataTable)(base.Tables["EXT_STORE"]));
            if ((initTable == true)) {
                if ((this.tableEXT_STORE != null)) {
                    this.tableEXT_STORE.InitVars();
                }
            }
            this.tableHEADOFFICE = ((HEADOFFICEDataTable)(base.Tables["HEADOFFICE"]));
            if ((initTable == true)) {
                if ((this.tableHEADOFFICE != null)) {
                    this.tableHEADOFFICE.InitVars();
                }
            }
            this.tableCUSTOMER = ((CUSTOMERDataTable)(base.Tables["CUSTOMER"]));
            if ((initTable == true)) {
                if ((this.tableCUSTOMER != null)) {
                    this.tableCUSTOMER.InitVars();
                }
            }
            this.tableKEY_CUSTOMER = ((KEY_CUSTOMERDataTable)(base.Tables["KEY_CUSTOMER"]));
            if ((initTable == true)) {
                if ((this.tableKEY_CUSTOMER != null)) {
                    this.tableKEY_CUSTOMER.InitVars();
                }
            }
            this.tableCARD_HOLDER = ((CARD_HOLDERDataTable)(base.Tables["CARD_HOLDER"]));
            if ((initTable == true)) {
                if ((this.tableCARD_HOLDER != null)) {
                    this.tableCARD_HOLDER.InitVars();
                }
            }
            this.tableINVOICE_ID = ((INVOICE_IDDataTable)(base.Tables["INVOICE_ID"]));
            if ((initTable == true)) {
                if ((this.tableINVOICE_ID != null)) {
                    this.tableINVOICE_ID.InitVars();
                }
            }
            this.tableART_SALE = ((ART_SALEDataTable)(base.Tables["ART_SALE"]));
            if ((initTable == true)) {
                if ((this.tableART_SALE != null)) {
                    this.tableART_SALE.InitVars();
                }
            }
            this.tableARTICLE = ((ARTICLEDataTable)(base.Tables["ARTICLE"]));
            if ((initTable == true)) {
                if ((this.tableARTICLE != null)) {
                    this.tableARTICLE.InitVars();
                }
            }
            this.tabledTaPiecePrice = ((dTaPiecePriceDataTable)(base.Tables["dTaPiecePrice"]));
            if ((initTable == true)) {
                if ((this.tabledTaPiecePrice != null)) {
                    this.tabledTaPiecePrice.InitVars();
                }
            }
            this.tabledTaTotalContentOfPiece = ((dTaTotalContentOfPieceDataTable)(base.Tables["dTaTotalContentOfPiece"]));
            if ((initTable == true)) {
                if ((this.tabledTaTotalContentOfPiece != null)) {
                    this.tabledTaTotalContentOfPiece.InitVars();
                }
            }
            this.tableVAT = ((VATDataTable)(base.Tables["VAT"]));
            if ((initTable == true)) {
                if ((this.tableVAT != null)) {
                    this.tableVAT.InitVars();
                }
            }
            this.tableTOTAL = ((TOTALDataTable)(base.Tables["TOTAL"]));
            if ((initTable == true)) {
                if ((this.tableTOTAL != null)) {
                    this.tableTOTAL.InitVars();
                }
            }
            this.tableszTotalInWords = ((szTotalInWordsDataTable)(base.Tables["szTotalInWords"]));
            if ((initTable == true)) {
                if ((this.tableszTotalInWords != null)) {
                    this.tableszTotalInWords.InitVars();
                }
            }
            this.tabledGrossDiscount = ((dGrossDiscountDataTable)(base.Tables["dGrossDiscount"]));
            if ((initTable == true)) {
                if ((this.tabledGrossDiscount != null)) {
                    this.tabledGrossDiscount.InitVars();
                }
            }
            this.tableDISC_STAT = ((DISC_STATDataTable)(base.Tables["DISC_STAT"]));
            if ((initTable == true)) {
                if ((this.tableDISC_STAT != null)) {
                    this.tableDISC_STAT.InitVars();
                }
            }
            this.tableMEDIA = ((MEDIADataTable)(base.Tables["MEDIA"]));
            if ((initTable == true)) {
                if ((this.tableMEDIA != null)) {
                    this.tableMEDIA.InitVars();
                }
            }
            this.tablePAYMENT = ((PAYMENTDataTable)(base.Tables["PAYMENT"]));
            if ((initTable == true)) {
                if ((this.tablePAYMENT != null)) {
                    this.tablePAYMENT.InitVars();
                }
            }
            this.relationNEW_TA_HEADER = base.Relations["NEW_TA_HEADER"];
            this.relationNEW_TA_EXT_STORE = base.Relations["NEW_TA_EXT_STORE"];
            this.relationEXT_STORE_HEADOFFICE = base.Relations["EXT_STORE_HEADOFFICE"];
            this.relationNEW_TA_CUSTOMER = base.Relations["NEW_TA_CUSTOMER"];
            this.relationCUSTOMER_KEY_CUSTOMER = base.Relations["CUSTOMER_KEY_CUSTOMER"];
            this.relationCUSTOMER_CARD_HOLDER = base.Relations["CUSTOMER_CARD_HOLDER"];
            this.relationNEW_TA_INVOICE_ID = base.Relations["NEW_TA_INVOICE_ID"];
            this.relationNEW_TA_ART_SALE = base.Relations["NEW_TA_ART_SALE"];
            this.relationART_SALE_ARTICLE = base.Relations["ART_SALE_ARTICLE"];
            this.relationART_SALE_dTaPiecePrice = base.Relations["ART_SALE_dTaPiecePrice"];
            this.relationART_SALE_dTaTotalContentOfPiece = base.Relations["ART_SALE_dTaTotalContentOfPiece"];
            this.relationNEW_TA_VAT = base.Relations["NEW_TA_VAT"];
            this.relationNEW_TA_TOTAL = base.Relations["NEW_TA_TOTAL"];
            this.relationTOTAL_szTotalInWords = base.Relations["TOTAL_szTotalInWords"];
            this.relationTOTAL_dGrossDiscount = base.Relations["TOTAL_dGrossDiscount"];
            this.relationNEW_TA_DISC_STAT = base.Relations["NEW_TA_DISC_STAT"];
            this.relationNEW_TA_MEDIA = base.Relations["NEW_TA_MEDIA"];
            this.relationMEDIA_PAYMENT = base.Relations["MEDIA_PAYMENT"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private void InitClass() {
            this.DataSetName = "TAS";
            this.Prefix = "";
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableNEW_TA = new NEW_TADataTable();
            base.Tables.Add(this.tableNEW_TA);
            this.tableHEADER = new HEADERDataTable();
            base.Tables.Add(this.tableHEADER);
            this.tableEXT_STORE = new EXT_STOREDataTable();
            base.Tables.Add(this.tableEXT_STORE);
            this.tableHEADOFFICE = new HEADOFFICEDataTable();
            base.Tables.Add(this.tableHEADOFFICE);
            this.tableCUSTOMER = new CUSTOMERDataTable();
            base.Tables.Add(this.tableCUSTOMER);
            this.tableKEY_CUSTOMER = new KEY_CUSTOMERDataTable();
            base.Tables.Add(this.tableKEY_CUSTOMER);
            this.tableCARD_HOLDER = new CARD_HOLDERDataTable();
            base.Tables.Add(this.tableCARD_HOLDER);
            this.tableINVOICE_ID = new INVOICE_IDDataTable();
            base.Tables.Add(this.tableINVOICE_ID);
            this.tableART_SALE = new ART_SALEDataTable();
            base.Tables.Add(this.tableART_SALE);
            this.tableARTICLE = new ARTICLEDataTable();
            base.Tables.Add(this.tableARTICLE);
            this.tabledTaPiecePrice = new dTaPiecePriceDataTable();
            base.Tables.Add(this.tabledTaPiecePrice);
            this.tabledTaTotalContentOfPiece = new dTaTotalContentOfPieceDataTable();
            base.Tables.Add(this.tabledTaTotalContentOfPiece);
            this.tableVAT = new VATDataTable();
            base.Tables.Add(this.tableVAT);
            this.tableTOTAL = new TOTALDataTable();
            base.Tables.Add(this.tableTOTAL);
            this.tableszTotalInWords = new szTotalInWordsDataTable();
            base.Tables.Add(this.tableszTotalInWords);
            this.tabledGrossDiscount = new dGrossDiscountDataTable();
            base.Tables.Add(this.tabledGrossDiscount);
            this.tableDISC_STAT = new DISC_STATDataTable();
            base.Tables.Add(this.tableDISC_STAT);
            this.tableMEDIA = new MEDIADataTable();
            base.Tables.Add(this.tableMEDIA);
            this.tablePAYMENT = new PAYMENTDataTable();
            base.Tables.Add(this.tablePAYMENT);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("NEW_TA_HEADER", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableHEADER.NEW_TA_IdColumn});
            this.tableHEADER.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("NEW_TA_EXT_STORE", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableEXT_STORE.NEW_TA_IdColumn});
            this.tableEXT_STORE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("EXT_STORE_HEADOFFICE", new global::System.Data.DataColumn[] {
                        this.tableEXT_STORE.EXT_STORE_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableHEADOFFICE.EXT_STORE_IdColumn});
            this.tableHEADOFFICE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("NEW_TA_CUSTOMER", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCUSTOMER.NEW_TA_IdColumn});
            this.tableCUSTOMER.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CUSTOMER_KEY_CUSTOMER", new global::System.Data.DataColumn[] {
                        this.tableCUSTOMER.CUSTOMER_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableKEY_CUSTOMER.CUSTOMER_IdColumn});
            this.tableKEY_CUSTOMER.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CUSTOMER_CARD_HOLDER", new global::System.Data.DataColumn[] {
                        this.tableCUSTOMER.CUSTOMER_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCARD_HOLDER.CUSTOMER_IdColumn});
            this.tableCARD_HOLDER.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("NEW_TA_INVOICE_ID", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableINVOICE_ID.NEW_TA_IdColumn});
            this.tableINVOICE_ID.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("NEW_TA_ART_SALE", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableART_SALE.NEW_TA_IdColumn});
            this.tableART_SALE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ART_SALE_ARTICLE", new global::System.Data.DataColumn[] {
                        this.tableART_SALE.ART_SALE_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableARTICLE.ART_SALE_IdColumn});
            this.tableARTICLE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ART_SALE_dTaPiecePrice", new global::System.Data.DataColumn[] {
                        this.tableART_SALE.ART_SALE_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledTaPiecePrice.ART_SALE_IdColumn});
            this.tabledTaPiecePrice.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ART_SALE_dTaTotalContentOfPiece", new global::System.Data.DataColumn[] {
                        this.tableART_SALE.ART_SALE_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledTaTotalContentOfPiece.ART_SALE_IdColumn});
            this.tabledTaTotalContentOfPiece.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("NEW_TA_VAT", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableVAT.NEW_TA_IdColumn});
            this.tableVAT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("NEW_TA_TOTAL", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTOTAL.NEW_TA_IdColumn});
            this.tableTOTAL.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("TOTAL_szTotalInWords", new global::System.Data.DataColumn[] {
                        this.tableTOTAL.TOTAL_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableszTotalInWords.TOTAL_IdColumn});
            this.tableszTotalInWords.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("TOTAL_dGrossDiscount", new global::System.Data.DataColumn[] {
                        this.tableTOTAL.TOTAL_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledGrossDiscount.TOTAL_IdColumn});
            this.tabledGrossDiscount.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("NEW_TA_DISC_STAT", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDISC_STAT.NEW_TA_IdColumn});
            this.tableDISC_STAT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("NEW_TA_MEDIA", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMEDIA.NEW_TA_IdColumn});
            this.tableMEDIA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("MEDIA_PAYMENT", new global::System.Data.DataColumn[] {
                        this.tableMEDIA.MEDIA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePAYMENT.MEDIA_IdColumn});
            this.tablePAYMENT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationNEW_TA_HEADER = new global::System.Data.DataRelation("NEW_TA_HEADER", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableHEADER.NEW_TA_IdColumn}, false);
            this.relationNEW_TA_HEADER.Nested = true;
            base.Relations.Add(this.relationNEW_TA_HEADER);
            this.relationNEW_TA_EXT_STORE = new global::System.Data.DataRelation("NEW_TA_EXT_STORE", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableEXT_STORE.NEW_TA_IdColumn}, false);
            this.relationNEW_TA_EXT_STORE.Nested = true;
            base.Relations.Add(this.relationNEW_TA_EXT_STORE);
            this.relationEXT_STORE_HEADOFFICE = new global::System.Data.DataRelation("EXT_STORE_HEADOFFICE", new global::System.Data.DataColumn[] {
                        this.tableEXT_STORE.EXT_STORE_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableHEADOFFICE.EXT_STORE_IdColumn}, false);
            this.relationEXT_STORE_HEADOFFICE.Nested = true;
            base.Relations.Add(this.relationEXT_STORE_HEADOFFICE);
            this.relationNEW_TA_CUSTOMER = new global::System.Data.DataRelation("NEW_TA_CUSTOMER", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCUSTOMER.NEW_TA_IdColumn}, false);
            this.relationNEW_TA_CUSTOMER.Nested = true;
            base.Relations.Add(this.relationNEW_TA_CUSTOMER);
            this.relationCUSTOMER_KEY_CUSTOMER = new global::System.Data.DataRelation("CUSTOMER_KEY_CUSTOMER", new global::System.Data.DataColumn[] {
                        this.tableCUSTOMER.CUSTOMER_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableKEY_CUSTOMER.CUSTOMER_IdColumn}, false);
            this.relationCUSTOMER_KEY_CUSTOMER.Nested = true;
            base.Relations.Add(this.relationCUSTOMER_KEY_CUSTOMER);
            this.relationCUSTOMER_CARD_HOLDER = new global::System.Data.DataRelation("CUSTOMER_CARD_HOLDER", new global::System.Data.DataColumn[] {
                        this.tableCUSTOMER.CUSTOMER_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCARD_HOLDER.CUSTOMER_IdColumn}, false);
            this.relationCUSTOMER_CARD_HOLDER.Nested = true;
            base.Relations.Add(this.relationCUSTOMER_CARD_HOLDER);
            this.relationNEW_TA_INVOICE_ID = new global::System.Data.DataRelation("NEW_TA_INVOICE_ID", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableINVOICE_ID.NEW_TA_IdColumn}, false);
            this.relationNEW_TA_INVOICE_ID.Nested = true;
            base.Relations.Add(this.relationNEW_TA_INVOICE_ID);
            this.relationNEW_TA_ART_SALE = new global::System.Data.DataRelation("NEW_TA_ART_SALE", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableART_SALE.NEW_TA_IdColumn}, false);
            this.relationNEW_TA_ART_SALE.Nested = true;
            base.Relations.Add(this.relationNEW_TA_ART_SALE);
            this.relationART_SALE_ARTICLE = new global::System.Data.DataRelation("ART_SALE_ARTICLE", new global::System.Data.DataColumn[] {
                        this.tableART_SALE.ART_SALE_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableARTICLE.ART_SALE_IdColumn}, false);
            this.relationART_SALE_ARTICLE.Nested = true;
            base.Relations.Add(this.relationART_SALE_ARTICLE);
            this.relationART_SALE_dTaPiecePrice = new global::System.Data.DataRelation("ART_SALE_dTaPiecePrice", new global::System.Data.DataColumn[] {
                        this.tableART_SALE.ART_SALE_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledTaPiecePrice.ART_SALE_IdColumn}, false);
            this.relationART_SALE_dTaPiecePrice.Nested = true;
            base.Relations.Add(this.relationART_SALE_dTaPiecePrice);
            this.relationART_SALE_dTaTotalContentOfPiece = new global::System.Data.DataRelation("ART_SALE_dTaTotalContentOfPiece", new global::System.Data.DataColumn[] {
                        this.tableART_SALE.ART_SALE_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledTaTotalContentOfPiece.ART_SALE_IdColumn}, false);
            this.relationART_SALE_dTaTotalContentOfPiece.Nested = true;
            base.Relations.Add(this.relationART_SALE_dTaTotalContentOfPiece);
            this.relationNEW_TA_VAT = new global::System.Data.DataRelation("NEW_TA_VAT", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableVAT.NEW_TA_IdColumn}, false);
            this.relationNEW_TA_VAT.Nested = true;
            base.Relations.Add(this.relationNEW_TA_VAT);
            this.relationNEW_TA_TOTAL = new global::System.Data.DataRelation("NEW_TA_TOTAL", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTOTAL.NEW_TA_IdColumn}, false);
            this.relationNEW_TA_TOTAL.Nested = true;
            base.Relations.Add(this.relationNEW_TA_TOTAL);
            this.relationTOTAL_szTotalInWords = new global::System.Data.DataRelation("TOTAL_szTotalInWords", new global::System.Data.DataColumn[] {
                        this.tableTOTAL.TOTAL_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableszTotalInWords.TOTAL_IdColumn}, false);
            this.relationTOTAL_szTotalInWords.Nested = true;
            base.Relations.Add(this.relationTOTAL_szTotalInWords);
            this.relationTOTAL_dGrossDiscount = new global::System.Data.DataRelation("TOTAL_dGrossDiscount", new global::System.Data.DataColumn[] {
                        this.tableTOTAL.TOTAL_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledGrossDiscount.TOTAL_IdColumn}, false);
            this.relationTOTAL_dGrossDiscount.Nested = true;
            base.Relations.Add(this.relationTOTAL_dGrossDiscount);
            this.relationNEW_TA_DISC_STAT = new global::System.Data.DataRelation("NEW_TA_DISC_STAT", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDISC_STAT.NEW_TA_IdColumn}, false);
            this.relationNEW_TA_DISC_STAT.Nested = true;
            base.Relations.Add(this.relationNEW_TA_DISC_STAT);
            this.relationNEW_TA_MEDIA = new global::System.Data.DataRelation("NEW_TA_MEDIA", new global::System.Data.DataColumn[] {
                        this.tableNEW_TA.NEW_TA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMEDIA.NEW_TA_IdColumn}, false);
            this.relationNEW_TA_MEDIA.Nested = true;
            base.Relations.Add(this.relationNEW_TA_MEDIA);
            this.relationMEDIA_PAYMENT = new global::System.Data.DataRelation("MEDIA_PAYMENT", new global::System.Data.DataColumn[] {
                        this.tableMEDIA.MEDIA_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePAYMENT.MEDIA_IdColumn}, false);
            this.relationMEDIA_PAYMENT.Nested = true;
            base.Relations.Add(this.relationMEDIA_PAYMENT);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeNEW_TA() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeHEADER() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeEXT_STORE() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeHEADOFFICE() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeCUSTOMER() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeKEY_CUSTOMER() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeCARD_HOLDER() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeINVOICE_ID() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeART_SALE() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeARTICLE() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializedTaPiecePrice() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializedTaTotalContentOfPiece() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeVAT() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeTOTAL() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeszTotalInWords() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializedGrossDiscount() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeDISC_STAT() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializeMEDIA() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        private bool ShouldSerializePAYMENT() {
            return false;
        }
    }
}
