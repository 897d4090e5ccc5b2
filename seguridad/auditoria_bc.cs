using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// Business-component handler for one Auditoria row. Its only caller, esesionservicios, saves
   /// new rows, so this handler inserts: the Modulo and GrupoEmpresarial foreign keys are checked
   /// and the AuditoriaId the database generates is read back. Public entry points swap in a local
   /// message list and restore the caller's list on exit.
   /// </summary>
   public class auditoria_bc : GeneXus.Http.GXHttpHandler, GeneXus.Utils.IGxSilentTrn
   {
      public auditoria_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// After a successful insert the mode becomes UPD, so the same SDT is not inserted twice.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
            trnEnded = 0;
            SetMode("UPD");
         }
         endTrnMsgTxt = "";
      }

      /// <summary>
      /// Foreign-key checks. An error adds a message and sets AnyError but does not stop the
      /// following check, so one call can report both.
      /// </summary>
      protected void CheckExtendedTable0130( )
      {
         /* Using cursor BC00014 */
         pr_default.execute(2, new Object[] {A177ModuloId});
         if ( (pr_default.getStatus(2) == 101) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Modulo", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "MODULOID");
            AnyError = 1;
         }
         A178ModuloNombre = BC00014_A178ModuloNombre[0];
         pr_default.close(2);
         /* Using cursor BC00015 */
         pr_default.execute(3, new Object[] {A3Mb_Epr_cod});
         if ( (pr_default.getStatus(3) == 101) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Grupo Empresarial", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "MB_EPR_COD");
            AnyError = 1;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Cursor 6 inserts and returns the AuditoriaId the database generated. The nullable
      /// columns go as a null flag (false: a value) and the value. Status 1 means a duplicate key.
      /// </summary>
      protected void Insert0130( )
      {
         CheckExtendedTable0130( ) ;
         if ( AnyError == 0 )
         {
            /* Using cursor BC00018 */
            pr_default.execute(6, new Object[] {n171Username, A171Username, A172Accion, A173AuditoriaFechaHora, n174ObjetoComponente, A174ObjetoComponente, n175IpOrigen, A175IpOrigen, n176IdEvento, A176IdEvento, A177ModuloId, A3Mb_Epr_cod});
            A170AuditoriaId = BC00018_A170AuditoriaId[0];
            pr_default.close(6);
            if ( (pr_default.getStatus(6) == 1) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            if ( AnyError == 0 )
            {
               endTrnMsgTxt = context.GetMessage( "GXM_sucadded", "");
               endTrnMsgCod = "SuccessfullyAdded";
               trnEnded = 1;
            }
         }
      }

      protected bool IsIns( )
      {
         return (StringUtil.StrCmp(Gx_mode, "INS")==0)  ;
      }

      public void VarsToRow30( SdtAuditoria obj30 )
      {
         obj30.gxTpr_Mode = Gx_mode;
         obj30.gxTpr_Auditoriaid = A170AuditoriaId;
         obj30.gxTpr_Username = A171Username;
         obj30.gxTpr_Accion = A172Accion;
         obj30.gxTpr_Auditoriafechahora = A173AuditoriaFechaHora;
         obj30.gxTpr_Objetocomponente = A174ObjetoComponente;
         obj30.gxTpr_Iporigen = A175IpOrigen;
         obj30.gxTpr_Idevento = A176IdEvento;
         obj30.gxTpr_Moduloid = A177ModuloId;
         obj30.gxTpr_Mb_epr_cod = A3Mb_Epr_cod;
      }

      public void RowToVars30( SdtAuditoria obj30 )
      {
         Gx_mode = obj30.gxTpr_Mode;
         A170AuditoriaId = obj30.gxTpr_Auditoriaid;
         A171Username = obj30.gxTpr_Username;
         A172Accion = obj30.gxTpr_Accion;
         A173AuditoriaFechaHora = obj30.gxTpr_Auditoriafechahora;
         A174ObjetoComponente = obj30.gxTpr_Objetocomponente;
         A175IpOrigen = obj30.gxTpr_Iporigen;
         A176IdEvento = obj30.gxTpr_Idevento;
         A177ModuloId = obj30.gxTpr_Moduloid;
         A3Mb_Epr_cod = obj30.gxTpr_Mb_epr_cod;
      }

      /// <summary>
      /// INS inserts a new row. Audit rows are not changed afterwards, so any other mode fails.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars30( bcseguridad_Auditoria) ;
         if ( IsIns( ) )
         {
            /* Insert record */
            Insert0130( ) ;
         }
         else
         {
            GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
            AnyError = 1;
         }
         AfterTrn( ) ;
         VarsToRow30( bcseguridad_Auditoria) ;
         context.GX_msglist = BackMsgLst;
      }

      // No caller reaches these: audit rows are only inserted.
      public bool Update( )
      {
         throw new NotSupportedException( "auditoria_bc.Update" );
      }

      public void LoadKey( Object[] obj )
      {
         throw new NotSupportedException( "auditoria_bc.LoadKey" );
      }

      /// <summary>
      /// Always 0 or 1, never a count.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
            return (0) ;
         return 1 ;
      }

      public GeneXus.Application.msglist GetMessages( )
      {
         return LclMsgLst;
      }

      public string GetMode( )
      {
         Gx_mode = bcseguridad_Auditoria.gxTpr_Mode;
         return Gx_mode ;
      }

      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcseguridad_Auditoria.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// When sdtToBc is 1, the fields are written into the new SDT. Otherwise the fields are read
      /// from it. An empty mode always becomes INS.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcseguridad_Auditoria )
         {
            bcseguridad_Auditoria = (SdtAuditoria)(sdt);
            if ( StringUtil.StrCmp(bcseguridad_Auditoria.gxTpr_Mode, "") == 0 )
            {
               bcseguridad_Auditoria.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow30( bcseguridad_Auditoria) ;
            }
            else
            {
               RowToVars30( bcseguridad_Auditoria) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcseguridad_Auditoria.gxTpr_Mode, "") == 0 )
            {
               bcseguridad_Auditoria.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Each inner array lists the output buffers of one cursor by index; cursors this handler
      /// does not open get none.
      /// </summary>
      public override void initialize( )
      {
         Gx_mode = "";
         endTrnMsgTxt = "";
         endTrnMsgCod = "";
         A171Username = "";
         A172Accion = "";
         A174ObjetoComponente = "";
         A175IpOrigen = "";
         A178ModuloNombre = "";
         A3Mb_Epr_cod = "";
         BC00014_A178ModuloNombre = new string[] {""} ;
         BC00015_A3Mb_Epr_cod = new string[] {""} ;
         BC00018_A170AuditoriaId = new short[1] ;
         BackMsgLst = new GeneXus.Application.msglist();
         LclMsgLst = new GeneXus.Application.msglist();
         pr_default = new GeneXus.Data.NTier.DataStoreProvider(context, new auditoria_bc__default(),
            new Object[][] {
                new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC00014_A178ModuloNombre
               }
               , new Object[] {
               BC00015_A3Mb_Epr_cod
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC00018_A170AuditoriaId
               }
            }
         );
      }

      GeneXus.Application.IGxContext GeneXus.Utils.IGxSilentTrn.context
      {
         get {
            return context ;
         }
         set {
            context = value ;
         }
      }

      private short AnyError ;
      private short A170AuditoriaId ;
      private short A176IdEvento ;
      private short A177ModuloId ;
      private int trnEnded ;
      private string Gx_mode ;
      private string endTrnMsgTxt ;
      private string endTrnMsgCod ;
      private string A171Username ;
      private string A172Accion ;
      private string A174ObjetoComponente ;
      private string A175IpOrigen ;
      private string A178ModuloNombre ;
      private string A3Mb_Epr_cod ;
      private DateTime A173AuditoriaFechaHora ;
      private bool n171Username ;
      private bool n174ObjetoComponente ;
      private bool n175IpOrigen ;
      private bool n176IdEvento ;
      private SdtAuditoria bcseguridad_Auditoria ;
      private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
      private string[] BC00014_A178ModuloNombre ;
      private string[] BC00015_A3Mb_Epr_cod ;
      private short[] BC00018_A170AuditoriaId ;
      private GeneXus.Application.msglist BackMsgLst ;
      private GeneXus.Application.msglist LclMsgLst ;
   }

}
