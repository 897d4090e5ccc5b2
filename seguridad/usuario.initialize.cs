/*
 * Completes a web form handler for user records, with lookups, AJAX event wiring, teardown and
 * field setup. Two validators each run one cursor on pr_default and read the result from a
 * one-element buffer. initialize creates those buffers and lists them in cursor order when it
 * builds pr_default, so cursor N writes into the arrays in slot N. InitializeDynEvents tells the
 * client which form fields go into each validation event and which come back. cleanup closes the
 * cursors the validators and other paths leave open. Several small helper classes define named
 * data stores that declare no cursors.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Http.Server.Private;
using GeneXus.Procedure;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Services;
using GeneXus.Security;
using GeneXus.Text;
using GeneXus.Utils;
namespace GeneXus.Programs.seguridad {
   public partial class usuario : GeneXus.Http.GXHttpHandler, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Checks the status id typed in the form against the database through cursor 13 and returns
      /// the matching status name to the client. The name is copied from buffer T000F15 after the
      /// status check, whether or not a row was found.
      /// </summary>
      public void Valid_Estatususuarioid( )
      {
         // Clears the null indicator so the id goes to the query as a real value, even when it is
         // zero. The indicator is sent ahead of the value in the parameter array.
         n5EstatusUsuarioId = false ;
         /* Using cursor T000F15 */
         pr_default.execute(13, new Object[] {n5EstatusUsuarioId, A5EstatusUsuarioId});
         // Status 101 is the result the code treats as no matching row. Any other status skips the
         // error branch.
         if ( (pr_default.getStatus(13) == 101) )
         {
            // A zero id counts as no reference and raises no error. For example, id 0 with no row
            // gives no message, but id 7 with no row adds ForeignKeyNotFound on ESTATUSUSUARIOID,
            // sets AnyError to 1 and moves focus to the id field.
            if ( ! ( (0==A5EstatusUsuarioId) ) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Estatus Usuario", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "ESTATUSUSUARIOID");
               AnyError = 1 ;
               GX_FocusControl = edtEstatusUsuarioId_Internalname ;
            }
         }
         A78EstatusUsuarioNombre = T000F15_A78EstatusUsuarioNombre[0] ;
         // Closes cursor 13 so the next validation can run it again. CloseOpenCursors also closes
         // it in case this line is never reached.
         pr_default.close(13);
         dynload_actions( ) ;
         /*  Sending validation outputs */
         AssignAttri("", false, "A78EstatusUsuarioNombre", A78EstatusUsuarioNombre);
      }

      /// <summary>
      /// Same pattern as Valid_Estatususuarioid, for the role id on cursor 14. The value returned
      /// is A3Mb_Epr_cod, read from buffer T000F16. The id is a long, which matches the 15-digit
      /// ROLID picture in the event metadata.
      /// </summary>
      public void Valid_Rolid( )
      {
         n13RolId = false ;
         /* Using cursor T000F16 */
         pr_default.execute(14, new Object[] {n13RolId, A13RolId});
         if ( (pr_default.getStatus(14) == 101) )
         {
            // A zero role id is accepted without a row. Any nonzero id that finds no row marks the
            // form in error and focuses the ROLID field.
            if ( ! ( (0==A13RolId) ) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Rol", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "ROLID");
               AnyError = 1 ;
               GX_FocusControl = edtRolId_Internalname ;
            }
         }
         // The value is sent to the client right-trimmed, but the field itself keeps any trailing
         // spaces returned by the cursor.
         A3Mb_Epr_cod = T000F16_A3Mb_Epr_cod[0] ;
         pr_default.close(14);
         dynload_actions( ) ;
         /*  Sending validation outputs */
         AssignAttri("", false, "A3Mb_Epr_cod", StringUtil.RTrim( A3Mb_Epr_cod));
      }

      /// <summary>
      /// Returning true lets this handler serve the AJAX events registered in InitializeDynEvents.
      /// </summary>
      public override bool SupportAjaxEvent( )
      {
         return true ;
      }

      /// <summary>
      /// Each event is registered with two calls whose strings join into one descriptor. The first
      /// names the handler and its input parameters (iparms), and the second lists the outputs
      /// (oparms) and closes the brace. Keep both halves together and in order, or the descriptor
      /// is malformed.
      /// </summary>
      public override void InitializeDynEvents( )
      {
         setEventMetadata("ENTER","{handler:'UserMainFullajax',iparms:[{postForm:true}]");
         setEventMetadata("ENTER",",oparms:[]}");
         setEventMetadata("REFRESH","{handler:'Refresh',iparms:[]");
         setEventMetadata("REFRESH",",oparms:[]}");
         // A key change posts the key, the screen and mode flags and the record date. The response
         // refills the form with the record fields, their Z-prefixed copies and the enabled state
         // of the delete and confirm buttons.
         setEventMetadata("VALID_USUARIOID","{handler:'Valid_Usuarioid',iparms:[{av:'A15UsuarioId',fld:'USUARIOID',pic:'ZZZ9'},{av:'Gx_BScreen',fld:'vGXBSCREEN',pic:'9'},{av:'Gx_mode',fld:'vMODE',pic:'@!'},{av:'A90UsuarioFecha',fld:'USUARIOFECHA',pic:''}]");
         setEventMetadata("VALID_USUARIOID",",oparms:[{av:'A82UsuarioNombre',fld:'USUARIONOMBRE',pic:''},{av:'A83UsuarioApellidoPat',fld:'USUARIOAPELLIDOPAT',pic:''},{av:'A84UsuarioApellidoMat',fld:'USUARIOAPELLIDOMAT',pic:''},{av:'A85UsuarioUsername',fld:'USUARIOUSERNAME',pic:''},{av:'A86UsuarioPassword',fld:'USUARIOPASSWORD',pic:''},{av:'A87UsuarioKey',fld:'USUARIOKEY',pic:''},{av:'A90UsuarioFecha',fld:'USUARIOFECHA',pic:''},{av:'A91UsuarioFecUltMod',fld:'USUARIOFECULTMOD',pic:''},{av:'A157UltimoIntento',fld:'ULTIMOINTENTO',pic:'99/99/99 99:99'},{av:'A89UsuarioFallidos',fld:'USUARIOFALLIDOS',pic:'ZZZ9'},{av:'A5EstatusUsuarioId',fld:'ESTATUSUSUARIOID',pic:'ZZZ9'},{av:'A13RolId',fld:'ROLID',pic:'ZZZZZZZZZZZZZZ9'},{av:'A78EstatusUsuarioNombre',fld:'ESTATUSUSUARIONOMBRE',pic:''},{av:'A3Mb_Epr_cod',fld:'MB_EPR_COD',pic:''},{av:'Gx_mode',fld:'vMODE',pic:'@!'},{av:'Z15UsuarioId'},{av:'Z82UsuarioNombre'},{av:'Z83UsuarioApellidoPat'},{av:'Z84UsuarioApellidoMat'},{av:'Z85UsuarioUsername'},{av:'Z86UsuarioPassword'},{av:'Z87UsuarioKey'},{av:'Z90UsuarioFecha'},{av:'Z91UsuarioFecUltMod'},{av:'Z157UltimoIntento'},{av:'Z89UsuarioFallidos'},{av:'Z5EstatusUsuarioId'},{av:'Z13RolId'},{av:'Z78EstatusUsuarioNombre'},{av:'Z3Mb_Epr_cod'},{av:'imgBtn_delete2_Enabled',ctrl:'BTN_DELETE2',prop:'Enabled'},{av:'imgBtn_enter2_Enabled',ctrl:'BTN_ENTER2',prop:'Enabled'}]}");
         // These field validators exchange no parameters with the client, so their events carry
         // empty iparms and oparms.
         setEventMetadata("VALID_USUARIOUSERNAME","{handler:'Valid_Usuariousername',iparms:[]");
         setEventMetadata("VALID_USUARIOUSERNAME",",oparms:[]}");
         setEventMetadata("VALID_USUARIOFECHA","{handler:'Valid_Usuariofecha',iparms:[]");
         setEventMetadata("VALID_USUARIOFECHA",",oparms:[]}");
         setEventMetadata("VALID_USUARIOFECULTMOD","{handler:'Valid_Usuariofecultmod',iparms:[]");
         setEventMetadata("VALID_USUARIOFECULTMOD",",oparms:[]}");
         setEventMetadata("VALID_ULTIMOINTENTO","{handler:'Valid_Ultimointento',iparms:[]");
         setEventMetadata("VALID_ULTIMOINTENTO",",oparms:[]}");
         // The input and output names here must match the attributes Valid_Estatususuarioid reads
         // and passes to AssignAttri. Otherwise the client would not send the id or would not
         // receive the status name.
         setEventMetadata("VALID_ESTATUSUSUARIOID","{handler:'Valid_Estatususuarioid',iparms:[{av:'A5EstatusUsuarioId',fld:'ESTATUSUSUARIOID',pic:'ZZZ9'},{av:'A78EstatusUsuarioNombre',fld:'ESTATUSUSUARIONOMBRE',pic:''}]");
         setEventMetadata("VALID_ESTATUSUSUARIOID",",oparms:[{av:'A78EstatusUsuarioNombre',fld:'ESTATUSUSUARIONOMBRE',pic:''}]}");
         // Mirrors Valid_Rolid: the role id is sent, and the A3Mb_Epr_cod it fetches comes back in
         // MB_EPR_COD.
         setEventMetadata("VALID_ROLID","{handler:'Valid_Rolid',iparms:[{av:'A13RolId',fld:'ROLID',pic:'ZZZZZZZZZZZZZZ9'},{av:'A3Mb_Epr_cod',fld:'MB_EPR_COD',pic:''}]");
         setEventMetadata("VALID_ROLID",",oparms:[{av:'A3Mb_Epr_cod',fld:'MB_EPR_COD',pic:''}]}");
      }

      /// <summary>
      /// Flushes pending output before closing cursors. Connections are closed only when IsMain is
      /// true.
      /// </summary>
      public override void cleanup( )
      {
         flushBuffer();
         CloseOpenCursors();
         // A handler that is not the main one leaves connections open and closes only its cursors.
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
      }

      /// <summary>
      /// Closes cursor 1 and the two validator cursors, 13 and 14, which may still be open when a
      /// request ends early.
      /// </summary>
      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(13);
         pr_default.close(14);
      }

      /// <summary>
      /// Gives each field shown here a starting value before any request work: empty strings for
      /// text and DateTime.MinValue for dates. It then builds the data store providers and finally
      /// sets the date fields from the server clock.
      /// </summary>
      public override void initialize( )
      {
         sPrefix = "" ;
         Z82UsuarioNombre = "" ;
         Z83UsuarioApellidoPat = "" ;
         Z84UsuarioApellidoMat = "" ;
         Z85UsuarioUsername = "" ;
         Z86UsuarioPassword = "" ;
         Z87UsuarioKey = "" ;
         Z90UsuarioFecha = DateTime.MinValue ;
         Z91UsuarioFecUltMod = DateTime.MinValue ;
         Z157UltimoIntento = DateTime.MinValue ;
         scmdbuf = "" ;
         gxfirstwebparm = "" ;
         gxfirstwebparm_bkp = "" ;
         GXKey = "" ;
         PreviousTooltip = "" ;
         PreviousCaption = "" ;
         Form = new GXWebForm();
         GX_FocusControl = "" ;
         sStyleString = "" ;
         TempTags = "" ;
         ClassString = "" ;
         StyleString = "" ;
         sImgUrl = "" ;
         imgBtn_first_Jsonclick = "" ;
         imgBtn_first_separator_Jsonclick = "" ;
         imgBtn_previous_Jsonclick = "" ;
         imgBtn_previous_separator_Jsonclick = "" ;
         imgBtn_next_Jsonclick = "" ;
         imgBtn_next_separator_Jsonclick = "" ;
         imgBtn_last_Jsonclick = "" ;
         imgBtn_last_separator_Jsonclick = "" ;
         imgBtn_select_Jsonclick = "" ;
         imgBtn_select_separator_Jsonclick = "" ;
         imgBtn_enter2_Jsonclick = "" ;
         imgBtn_enter2_separator_Jsonclick = "" ;
         imgBtn_cancel2_Jsonclick = "" ;
         imgBtn_cancel2_separator_Jsonclick = "" ;
         imgBtn_delete2_Jsonclick = "" ;
         imgBtn_delete2_separator_Jsonclick = "" ;
         lblTextblockusuarioid_Jsonclick = "" ;
         lblTextblockmb_epr_cod_Jsonclick = "" ;
         A3Mb_Epr_cod = "" ;
         lblTextblockusuarionombre_Jsonclick = "" ;
         A82UsuarioNombre = "" ;
         lblTextblockusuarioapellidopat_Jsonclick = "" ;
         A83UsuarioApellidoPat = "" ;
         lblTextblockusuarioapellidomat_Jsonclick = "" ;
         A84UsuarioApellidoMat = "" ;
         lblTextblockusuariousername_Jsonclick = "" ;
         A85UsuarioUsername = "" ;
         lblTextblockusuariopassword_Jsonclick = "" ;
         A86UsuarioPassword = "" ;
         lblTextblockusuariokey_Jsonclick = "" ;
         A87UsuarioKey = "" ;
         lblTextblockusuariofecha_Jsonclick = "" ;
         A90UsuarioFecha = DateTime.MinValue ;
         lblTextblockusuariofecultmod_Jsonclick = "" ;
         A91UsuarioFecUltMod = DateTime.MinValue ;
         lblTextblockultimointento_Jsonclick = "" ;
         A157UltimoIntento = DateTime.MinValue ;
         lblTextblockusuariofallidos_Jsonclick = "" ;
         lblTextblockestatususuarioid_Jsonclick = "" ;
         lblTextblockestatususuarionombre_Jsonclick = "" ;
         A78EstatusUsuarioNombre = "" ;
         lblTextblockrolid_Jsonclick = "" ;
         bttBtn_enter_Jsonclick = "" ;
         bttBtn_cancel_Jsonclick = "" ;
         bttBtn_delete_Jsonclick = "" ;
         Gx_mode = "" ;
         sEvt = "" ;
         EvtGridId = "" ;
         EvtRowId = "" ;
         sEvtType = "" ;
         endTrnMsgTxt = "" ;
         endTrnMsgCod = "" ;
         Z78EstatusUsuarioNombre = "" ;
         Z3Mb_Epr_cod = "" ;
         // Each T000Fn array holds one element. The provider writes the current row's column into
         // index 0, and the n-prefixed bool arrays carry the null indicators for nullable columns.
         T000F6_A15UsuarioId = new short[1] ;
         T000F6_A82UsuarioNombre = new string[] {""} ;
         T000F6_A83UsuarioApellidoPat = new string[] {""} ;
         T000F6_A84UsuarioApellidoMat = new string[] {""} ;
         T000F6_n84UsuarioApellidoMat = new bool[] {false} ;
         T000F6_A85UsuarioUsername = new string[] {""} ;
         T000F6_A86UsuarioPassword = new string[] {""} ;
         T000F6_A87UsuarioKey = new string[] {""} ;
         T000F6_A90UsuarioFecha = new DateTime[] {DateTime.MinValue} ;
         T000F6_A91UsuarioFecUltMod = new DateTime[] {DateTime.MinValue} ;
         T000F6_A157UltimoIntento = new DateTime[] {DateTime.MinValue} ;
         T000F6_n157UltimoIntento = new bool[] {false} ;
         T000F6_A89UsuarioFallidos = new short[1] ;
         T000F6_A78EstatusUsuarioNombre = new string[] {""} ;
         T000F6_A5EstatusUsuarioId = new short[1] ;
         T000F6_n5EstatusUsuarioId = new bool[] {false} ;
         T000F6_A13RolId = new long[1] ;
         T000F6_n13RolId = new bool[] {false} ;
         T000F6_A3Mb_Epr_cod = new string[] {""} ;
         T000F4_A78EstatusUsuarioNombre = new string[] {""} ;
         T000F5_A3Mb_Epr_cod = new string[] {""} ;
         T000F7_A78EstatusUsuarioNombre = new string[] {""} ;
         T000F8_A3Mb_Epr_cod = new string[] {""} ;
         T000F9_A15UsuarioId = new short[1] ;
         T000F3_A15UsuarioId = new short[1] ;
         T000F3_A82UsuarioNombre = new string[] {""} ;
         T000F3_A83UsuarioApellidoPat = new string[] {""} ;
         T000F3_A84UsuarioApellidoMat = new string[] {""} ;
         T000F3_n84UsuarioApellidoMat = new bool[] {false} ;
         T000F3_A85UsuarioUsername = new string[] {""} ;
         T000F3_A86UsuarioPassword = new string[] {""} ;
         T000F3_A87UsuarioKey = new string[] {""} ;
         T000F3_A90UsuarioFecha = new DateTime[] {DateTime.MinValue} ;
         T000F3_A91UsuarioFecUltMod = new DateTime[] {DateTime.MinValue} ;
         T000F3_A157UltimoIntento = new DateTime[] {DateTime.MinValue} ;
         T000F3_n157UltimoIntento = new bool[] {false} ;
         T000F3_A89UsuarioFallidos = new short[1] ;
         T000F3_A5EstatusUsuarioId = new short[1] ;
         T000F3_n5EstatusUsuarioId = new bool[] {false} ;
         T000F3_A13RolId = new long[1] ;
         T000F3_n13RolId = new bool[] {false} ;
         // sMode15 starts empty, like Gx_mode.
         sMode15 = "" ;
         T000F10_A15UsuarioId = new short[1] ;
         T000F11_A15UsuarioId = new short[1] ;
         T000F2_A15UsuarioId = new short[1] ;
         T000F2_A82UsuarioNombre = new string[] {""} ;
         T000F2_A83UsuarioApellidoPat = new string[] {""} ;
         T000F2_A84UsuarioApellidoMat = new string[] {""} ;
         T000F2_n84UsuarioApellidoMat = new bool[] {false} ;
         T000F2_A85UsuarioUsername = new string[] {""} ;
         T000F2_A86UsuarioPassword = new string[] {""} ;
         T000F2_A87UsuarioKey = new string[] {""} ;
         T000F2_A90UsuarioFecha = new DateTime[] {DateTime.MinValue} ;
         T000F2_A91UsuarioFecUltMod = new DateTime[] {DateTime.MinValue} ;
         T000F2_A157UltimoIntento = new DateTime[] {DateTime.MinValue} ;
         T000F2_n157UltimoIntento = new bool[] {false} ;
         T000F2_A89UsuarioFallidos = new short[1] ;
         T000F2_A5EstatusUsuarioId = new short[1] ;
         T000F2_n5EstatusUsuarioId = new bool[] {false} ;
         T000F2_A13RolId = new long[1] ;
         T000F2_n13RolId = new bool[] {false} ;
         T000F12_A15UsuarioId = new short[1] ;
         T000F15_A78EstatusUsuarioNombre = new string[] {""} ;
         T000F16_A3Mb_Epr_cod = new string[] {""} ;
         T000F17_A1444UsuarioContactoId = new short[1] ;
         T000F18_A153CodigoConfirmacionId = new long[1] ;
         T000F19_A37SesionToken = new string[] {""} ;
         T000F20_A16UsuarioPerfilId = new short[1] ;
         T000F21_A15UsuarioId = new short[1] ;
         sDynURL = "" ;
         FormProcess = "" ;
         bodyStyle = "" ;
         // The i-prefixed date starts at MinValue here and is set again from the server date after
         // pr_default exists.
         i90UsuarioFecha = DateTime.MinValue ;
         ZZ82UsuarioNombre = "" ;
         ZZ83UsuarioApellidoPat = "" ;
         ZZ84UsuarioApellidoMat = "" ;
         ZZ85UsuarioUsername = "" ;
         ZZ86UsuarioPassword = "" ;
         ZZ87UsuarioKey = "" ;
         ZZ90UsuarioFecha = DateTime.MinValue ;
         ZZ91UsuarioFecUltMod = DateTime.MinValue ;
         ZZ157UltimoIntento = DateTime.MinValue ;
         ZZ78EstatusUsuarioNombre = "" ;
         ZZ3Mb_Epr_cod = "" ;
         // These stores get empty buffer lists, which matches their helper classes declaring no
         // cursors.
         pr_spmodelo = new DataStoreProvider(context, new seguridad.usuario__spmodelo(), new Object[][]{
         });
         pr_test = new DataStoreProvider(context, new seguridad.usuario__test(), new Object[][]{
         });
         pr_bovedafiscal = new DataStoreProvider(context, new seguridad.usuario__bovedafiscal(), new Object[][]{
         });
         pr_datastore3 = new DataStoreProvider(context, new seguridad.usuario__datastore3(), new Object[][]{
         });
         pr_datastore2 = new DataStoreProvider(context, new seguridad.usuario__datastore2(), new Object[][]{
         });
         pr_azurebovedaf = new DataStoreProvider(context, new seguridad.usuario__azurebovedaf(), new Object[][]{
         });
         pr_datosexternos = new DataStoreProvider(context, new seguridad.usuario__datosexternos(), new Object[][]{
         });
         // The position of each inner array is its cursor number. Slot 0 is T000F2, 1 is T000F3
         // and so on up to 10 for T000F12; slots 11 and 12 are empty; 13 is T000F15 and 14 is
         // T000F16. Valid_Estatususuarioid's execute(13) and Valid_Rolid's execute(14) depend on
         // this order, so inserting or removing a slot shifts every later cursor onto the wrong
         // buffers.
         this.pr_default = new DataStoreProvider(context, new seguridad.usuario__default(),
            new Object[][] {
                new Object[] {
               T000F2_A15UsuarioId, T000F2_A82UsuarioNombre, T000F2_A83UsuarioApellidoPat, T000F2_A84UsuarioApellidoMat, T000F2_n84UsuarioApellidoMat, T000F2_A85UsuarioUsername, T000F2_A86UsuarioPassword, T000F2_A87UsuarioKey, T000F2_A90UsuarioFecha, T000F2_A91UsuarioFecUltMod,
               T000F2_A157UltimoIntento, T000F2_n157UltimoIntento, T000F2_A89UsuarioFallidos, T000F2_A5EstatusUsuarioId, T000F2_n5EstatusUsuarioId, T000F2_A13RolId, T000F2_n13RolId
               }
               , new Object[] {
               T000F3_A15UsuarioId, T000F3_A82UsuarioNombre, T000F3_A83UsuarioApellidoPat, T000F3_A84UsuarioApellidoMat, T000F3_n84UsuarioApellidoMat, T000F3_A85UsuarioUsername, T000F3_A86UsuarioPassword, T000F3_A87UsuarioKey, T000F3_A90UsuarioFecha, T000F3_A91UsuarioFecUltMod,
               T000F3_A157UltimoIntento, T000F3_n157UltimoIntento, T000F3_A89UsuarioFallidos, T000F3_A5EstatusUsuarioId, T000F3_n5EstatusUsuarioId, T000F3_A13RolId, T000F3_n13RolId
               }
               , new Object[] {
               T000F4_A78EstatusUsuarioNombre
               }
               , new Object[] {
               T000F5_A3Mb_Epr_cod
               }
               , new Object[] {
               T000F6_A15UsuarioId, T000F6_A82UsuarioNombre, T000F6_A83UsuarioApellidoPat, T000F6_A84UsuarioApellidoMat, T000F6_n84UsuarioApellidoMat, T000F6_A85UsuarioUsername, T000F6_A86UsuarioPassword, T000F6_A87UsuarioKey, T000F6_A90UsuarioFecha, T000F6_A91UsuarioFecUltMod,
               T000F6_A157UltimoIntento, T000F6_n157UltimoIntento, T000F6_A89UsuarioFallidos, T000F6_A78EstatusUsuarioNombre, T000F6_A5EstatusUsuarioId, T000F6_n5EstatusUsuarioId, T000F6_A13RolId, T000F6_n13RolId, T000F6_A3Mb_Epr_cod
               }
               , new Object[] {
               T000F7_A78EstatusUsuarioNombre
               }
               , new Object[] {
               T000F8_A3Mb_Epr_cod
               }
               , new Object[] {
               T000F9_A15UsuarioId
               }
               , new Object[] {
               T000F10_A15UsuarioId
               }
               , new Object[] {
               T000F11_A15UsuarioId
               }
               , new Object[] {
               T000F12_A15UsuarioId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               T000F15_A78EstatusUsuarioNombre
               }
               , new Object[] {
               T000F16_A3Mb_Epr_cod
               }
               , new Object[] {
               T000F17_A1444UsuarioContactoId
               }
               , new Object[] {
               T000F18_A153CodigoConfirmacionId
               }
               , new Object[] {
               T000F19_A37SesionToken
               }
               , new Object[] {
               T000F20_A16UsuarioPerfilId
               }
               , new Object[] {
               T000F21_A15UsuarioId
               }
            }
         );
         // ServerDate runs through pr_default, so these three lines must follow its creation. They
         // replace the MinValue set earlier. For example, A90UsuarioFecha goes from
         // DateTime.MinValue to the server's current date, so a new record starts dated today.
         Z90UsuarioFecha = DateTimeUtil.ServerDate( context, pr_default);
         A90UsuarioFecha = DateTimeUtil.ServerDate( context, pr_default);
         i90UsuarioFecha = DateTimeUtil.ServerDate( context, pr_default);
      }

   }

   /// <summary>
   /// Data store helper for SPMODELO that defines no cursors. getCursors returns an empty array,
   /// and the result and parameter hooks do nothing.
   /// </summary>
   public class usuario__spmodelo : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Static, so every instance of this helper shares one definition array, filled on first use.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors()
      {
         // Builds the definitions before returning cursors, though none are ever returned here.
         cursorDefinitions();
         return new Cursor[]{
         };
      }

      private void cursorDefinitions()
      {
         // Creates the empty array only while def is null, so later calls reuse it.
         if (def == null)
         {
            def = new CursorDef[]{
            };
         }
      }

      /// <summary>
      /// With no cursors, there are no result columns to copy into buf.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      /// <summary>
      /// No cursor takes parameters, so nothing is bound.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      /// <summary>
      /// Returns the store name that identifies this helper's data store.
      /// </summary>
      public String getDataStoreName( )
      {
         return "SPMODELO";
      }

   }

   /// <summary>
   /// Same empty shape as usuario__spmodelo, for the TEST store: no cursors, no-op result and
   /// parameter hooks.
   /// </summary>
   public class usuario__test : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Shared across instances and set lazily by cursorDefinitions.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors()
      {
         // Fills def once and then returns an empty cursor list.
         cursorDefinitions();
         return new Cursor[]{
         };
      }

      private void cursorDefinitions()
      {
         // Only the first call allocates the empty array.
         if (def == null)
         {
            def = new CursorDef[]{
            };
         }
      }

      /// <summary>
      /// No cursors exist, so there is nothing to read.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      /// <summary>
      /// Nothing to bind, for the same reason.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      /// <summary>
      /// The name returned for this helper's store.
      /// </summary>
      public String getDataStoreName( )
      {
         return "TEST";
      }

   }

   /// <summary>
   /// Empty helper for the BOVEDAFISCAL store, built the same way as the others, with no cursors
   /// and no-op hooks.
   /// </summary>
   public class usuario__bovedafiscal : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Static definitions shared by all instances of this helper.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors()
      {
         // Ensures def exists, then returns no cursors.
         cursorDefinitions();
         return new Cursor[]{
         };
      }

      private void cursorDefinitions()
      {
         // Allocated only when still null.
         if (def == null)
         {
            def = new CursorDef[]{
            };
         }
      }

      /// <summary>
      /// No result columns exist to read.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      /// <summary>
      /// No parameters exist to bind.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      /// <summary>
      /// Store name reported for this helper.
      /// </summary>
      public String getDataStoreName( )
      {
         return "BOVEDAFISCAL";
      }

   }

   /// <summary>
   /// Empty helper for the DATASTORE3 store, matching the other cursorless helpers.
   /// </summary>
   public class usuario__datastore3 : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Shared, lazily created definition array.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors()
      {
         // Fills def on first call and returns an empty cursor list.
         cursorDefinitions();
         return new Cursor[]{
         };
      }

      private void cursorDefinitions()
      {
         // Only allocates while def is null.
         if (def == null)
         {
            def = new CursorDef[]{
            };
         }
      }

      /// <summary>
      /// No cursors, so results are never read.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      /// <summary>
      /// No cursors, so no parameters are set.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      /// <summary>
      /// Store name reported for this helper.
      /// </summary>
      public String getDataStoreName( )
      {
         return "DATASTORE3";
      }

   }

}
