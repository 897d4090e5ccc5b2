/*
 * Serves a web form for a user record as an HTTP handler that needs session state. webExecute
 * initializes once, then INITTRN reads the first request parameter and picks a mode; an Ajax
 * handler answers at once, or else UserMain runs and Draw renders the page. Dispatch failures are
 * signalled only through GxWebError, which webExecute checks before main processing. The fields
 * are instance state shared by all these methods: record column values, null flags, control names
 * and their visible or enabled states, and column buffers. Both constructors bind the same eight
 * named data stores, from a new context or from a caller's.
 */
using System;
using System.Xml.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web;
using System.Web.Security;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Utils;
using GXData = GeneXus.Data.NTier;
namespace GeneXus.Programs.seguridad {
   public partial class usuario : GXHttpHandler, IRequiresSessionState
   {
      /// <summary>
      /// Record values are held in several parallel copies that differ only by prefix (Z, A, ZZ,
      /// and i for UsuarioFecha), with one field per column in each copy. INITTRN writes the A copy
      /// for EstatusUsuarioId and RolId before it hands them to the load handlers.
      /// </summary>
      private short Z15UsuarioId ;
      private short Z89UsuarioFallidos ;
      private short Z5EstatusUsuarioId ;
      /// <summary>
      /// Non-zero marks a request rejected during INITTRN. webExecute then skips UserMain, Draw and
      /// the JSON reply, but cleanup still runs.
      /// </summary>
      private short GxWebError ;
      private short A5EstatusUsuarioId ;
      private short gxcookieaux ;
      private short IsConfirmed ;
      private short IsModified ;
      private short AnyError ;
      private short nKeyPressed ;
      /// <summary>
      /// Zero until the first webExecute, which is the only point that calls createObjects and
      /// initialize.
      /// </summary>
      private short initialized ;
      /// <summary>
      /// A non-zero value suppresses Draw in webExecute.
      /// </summary>
      private short nDynComponent ;
      private short A15UsuarioId ;
      private short A89UsuarioFallidos ;
      private short Gx_BScreen ;
      private short GX_JID ;
      private short RcdFound15 ;
      private short nIsDirty_15 ;
      private short ZZ15UsuarioId ;
      private short ZZ89UsuarioFallidos ;
      private short ZZ5EstatusUsuarioId ;
      private int trnEnded ;
      /// <summary>
      /// Each toolbar image and separator, and each edit field, has its own int flag for visibility
      /// or enablement, read by name when the form is drawn.
      /// </summary>
      private int imgBtn_first_Visible ;
      private int imgBtn_first_separator_Visible ;
      private int imgBtn_previous_Visible ;
      private int imgBtn_previous_separator_Visible ;
      private int imgBtn_next_Visible ;
      private int imgBtn_next_separator_Visible ;
      private int imgBtn_last_Visible ;
      private int imgBtn_last_separator_Visible ;
      private int imgBtn_select_Visible ;
      private int imgBtn_select_separator_Visible ;
      private int imgBtn_enter2_Visible ;
      private int imgBtn_enter2_Enabled ;
      private int imgBtn_enter2_separator_Visible ;
      private int imgBtn_cancel2_Visible ;
      private int imgBtn_cancel2_separator_Visible ;
      private int imgBtn_delete2_Visible ;
      private int imgBtn_delete2_Enabled ;
      private int imgBtn_delete2_separator_Visible ;
      private int edtUsuarioId_Enabled ;
      private int edtMb_Epr_cod_Enabled ;
      private int edtUsuarioNombre_Enabled ;
      private int edtUsuarioApellidoPat_Enabled ;
      private int edtUsuarioApellidoMat_Enabled ;
      private int edtUsuarioUsername_Enabled ;
      private int edtUsuarioPassword_Enabled ;
      private int edtUsuarioKey_Enabled ;
      private int edtUsuarioFecha_Enabled ;
      private int edtUsuarioFecUltMod_Enabled ;
      private int edtUltimoIntento_Enabled ;
      private int edtUsuarioFallidos_Enabled ;
      private int edtEstatusUsuarioId_Enabled ;
      private int edtEstatusUsuarioNombre_Enabled ;
      private int edtRolId_Enabled ;
      private int bttBtn_enter_Visible ;
      private int bttBtn_cancel_Visible ;
      private int bttBtn_delete_Visible ;
      private int imgBtn_delete2_separator_Enabled ;
      private int bttBtn_delete_Enabled ;
      private int idxLst ;
      /// <summary>
      /// RolId is a long rather than a short, so INITTRN formats it with a width of 15 digits,
      /// while EstatusUsuarioId gets a width of 4.
      /// </summary>
      private long Z13RolId ;
      private long A13RolId ;
      private long ZZ13RolId ;
      private string sPrefix ;
      private string scmdbuf ;
      /// <summary>
      /// Holds the first request parameter. INITTRN decrypts it to choose a mode and keeps the raw
      /// value in gxfirstwebparm_bkp so a plain page request can restore it.
      /// </summary>
      private string gxfirstwebparm ;
      private string gxfirstwebparm_bkp ;
      /// <summary>
      /// Set in INITTRN by decrypting the GX_SESSION_ID cookie with the server key.
      /// </summary>
      private string GXKey ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      private string GX_FocusControl ;
      private string edtUsuarioId_Internalname ;
      private string sStyleString ;
      private string tblTablemain_Internalname ;
      private string tblTabletoolbar_Internalname ;
      private string divSectiontoolbar_Internalname ;
      private string TempTags ;
      private string ClassString ;
      private string StyleString ;
      private string sImgUrl ;
      private string imgBtn_first_Internalname ;
      private string imgBtn_first_Jsonclick ;
      private string imgBtn_first_separator_Internalname ;
      private string imgBtn_first_separator_Jsonclick ;
      private string imgBtn_previous_Internalname ;
      private string imgBtn_previous_Jsonclick ;
      private string imgBtn_previous_separator_Internalname ;
      private string imgBtn_previous_separator_Jsonclick ;
      private string imgBtn_next_Internalname ;
      private string imgBtn_next_Jsonclick ;
      private string imgBtn_next_separator_Internalname ;
      private string imgBtn_next_separator_Jsonclick ;
      private string imgBtn_last_Internalname ;
      private string imgBtn_last_Jsonclick ;
      private string imgBtn_last_separator_Internalname ;
      private string imgBtn_last_separator_Jsonclick ;
      private string imgBtn_select_Internalname ;
      private string imgBtn_select_Jsonclick ;
      private string imgBtn_select_separator_Internalname ;
      private string imgBtn_select_separator_Jsonclick ;
      private string imgBtn_enter2_Internalname ;
      private string imgBtn_enter2_Jsonclick ;
      private string imgBtn_enter2_separator_Internalname ;
      private string imgBtn_enter2_separator_Jsonclick ;
      private string imgBtn_cancel2_Internalname ;
      private string imgBtn_cancel2_Jsonclick ;
      private string imgBtn_cancel2_separator_Internalname ;
      private string imgBtn_cancel2_separator_Jsonclick ;
      private string imgBtn_delete2_Internalname ;
      private string imgBtn_delete2_Jsonclick ;
      private string imgBtn_delete2_separator_Internalname ;
      private string imgBtn_delete2_separator_Jsonclick ;
      private string grpGroupdata_Internalname ;
      private string tblTable1_Internalname ;
      private string tblTable2_Internalname ;
      private string lblTextblockusuarioid_Internalname ;
      private string lblTextblockusuarioid_Jsonclick ;
      private string edtUsuarioId_Jsonclick ;
      private string lblTextblockmb_epr_cod_Internalname ;
      private string lblTextblockmb_epr_cod_Jsonclick ;
      private string edtMb_Epr_cod_Internalname ;
      private string A3Mb_Epr_cod ;
      private string edtMb_Epr_cod_Jsonclick ;
      private string lblTextblockusuarionombre_Internalname ;
      private string lblTextblockusuarionombre_Jsonclick ;
      private string edtUsuarioNombre_Internalname ;
      private string edtUsuarioNombre_Jsonclick ;
      private string lblTextblockusuarioapellidopat_Internalname ;
      private string lblTextblockusuarioapellidopat_Jsonclick ;
      private string edtUsuarioApellidoPat_Internalname ;
      private string edtUsuarioApellidoPat_Jsonclick ;
      private string lblTextblockusuarioapellidomat_Internalname ;
      private string lblTextblockusuarioapellidomat_Jsonclick ;
      private string edtUsuarioApellidoMat_Internalname ;
      private string edtUsuarioApellidoMat_Jsonclick ;
      private string lblTextblockusuariousername_Internalname ;
      private string lblTextblockusuariousername_Jsonclick ;
      private string edtUsuarioUsername_Internalname ;
      private string edtUsuarioUsername_Jsonclick ;
      private string lblTextblockusuariopassword_Internalname ;
      private string lblTextblockusuariopassword_Jsonclick ;
      private string edtUsuarioPassword_Internalname ;
      private string lblTextblockusuariokey_Internalname ;
      private string lblTextblockusuariokey_Jsonclick ;
      private string edtUsuarioKey_Internalname ;
      private string lblTextblockusuariofecha_Internalname ;
      private string lblTextblockusuariofecha_Jsonclick ;
      private string edtUsuarioFecha_Internalname ;
      private string edtUsuarioFecha_Jsonclick ;
      private string lblTextblockusuariofecultmod_Internalname ;
      private string lblTextblockusuariofecultmod_Jsonclick ;
      private string edtUsuarioFecUltMod_Internalname ;
      private string edtUsuarioFecUltMod_Jsonclick ;
      private string lblTextblockultimointento_Internalname ;
      private string lblTextblockultimointento_Jsonclick ;
      private string edtUltimoIntento_Internalname ;
      private string edtUltimoIntento_Jsonclick ;
      private string lblTextblockusuariofallidos_Internalname ;
      private string lblTextblockusuariofallidos_Jsonclick ;
      private string edtUsuarioFallidos_Internalname ;
      private string edtUsuarioFallidos_Jsonclick ;
      private string lblTextblockestatususuarioid_Internalname ;
      private string lblTextblockestatususuarioid_Jsonclick ;
      private string edtEstatusUsuarioId_Internalname ;
      private string edtEstatusUsuarioId_Jsonclick ;
      private string lblTextblockestatususuarionombre_Internalname ;
      private string lblTextblockestatususuarionombre_Jsonclick ;
      private string edtEstatusUsuarioNombre_Internalname ;
      private string edtEstatusUsuarioNombre_Jsonclick ;
      private string lblTextblockrolid_Internalname ;
      private string lblTextblockrolid_Jsonclick ;
      private string edtRolId_Internalname ;
      private string edtRolId_Jsonclick ;
      private string bttBtn_enter_Internalname ;
      private string bttBtn_enter_Jsonclick ;
      private string bttBtn_cancel_Internalname ;
      private string bttBtn_cancel_Jsonclick ;
      private string bttBtn_delete_Internalname ;
      private string bttBtn_delete_Jsonclick ;
      private string Gx_mode ;
      private string sEvt ;
      private string EvtGridId ;
      private string EvtRowId ;
      private string sEvtType ;
      private string endTrnMsgTxt ;
      private string endTrnMsgCod ;
      private string Z3Mb_Epr_cod ;
      private string sMode15 ;
      private string sDynURL ;
      private string FormProcess ;
      private string bodyStyle ;
      private string ZZ3Mb_Epr_cod ;
      private DateTime Z157UltimoIntento ;
      private DateTime A157UltimoIntento ;
      private DateTime ZZ157UltimoIntento ;
      private DateTime Z90UsuarioFecha ;
      private DateTime Z91UsuarioFecUltMod ;
      private DateTime A90UsuarioFecha ;
      private DateTime A91UsuarioFecUltMod ;
      private DateTime i90UsuarioFecha ;
      private DateTime ZZ90UsuarioFecha ;
      private DateTime ZZ91UsuarioFecUltMod ;
      private bool entryPointCalled ;
      private bool toggleJsOutput ;
      /// <summary>
      /// Null flags for nullable columns. INITTRN clears n5EstatusUsuarioId and n13RolId when it
      /// takes those ids from the request, so the parsed value counts as present.
      /// </summary>
      private bool n5EstatusUsuarioId ;
      private bool n13RolId ;
      private bool wbErr ;
      private bool n84UsuarioApellidoMat ;
      private bool n157UltimoIntento ;
      private bool Gx_longc ;
      private string Z82UsuarioNombre ;
      private string Z83UsuarioApellidoPat ;
      private string Z84UsuarioApellidoMat ;
      private string Z85UsuarioUsername ;
      private string Z86UsuarioPassword ;
      private string Z87UsuarioKey ;
      private string A82UsuarioNombre ;
      private string A83UsuarioApellidoPat ;
      private string A84UsuarioApellidoMat ;
      private string A85UsuarioUsername ;
      private string A86UsuarioPassword ;
      private string A87UsuarioKey ;
      private string A78EstatusUsuarioNombre ;
      private string Z78EstatusUsuarioNombre ;
      private string ZZ82UsuarioNombre ;
      private string ZZ83UsuarioApellidoPat ;
      private string ZZ84UsuarioApellidoMat ;
      private string ZZ85UsuarioUsername ;
      private string ZZ86UsuarioPassword ;
      private string ZZ87UsuarioKey ;
      private string ZZ78EstatusUsuarioNombre ;
      /// <summary>
      /// Receives the description meta item, and when metadata is exposed the generator item, but
      /// only on non-SPA requests.
      /// </summary>
      private GXWebForm Form ;
      /// <summary>
      /// Filled by name in both constructors: SPModelo, TEST, BovedaFiscal, DataStore3, DataStore2,
      /// AzureBovedaF, DatosExternos and Default.
      /// </summary>
      private IGxDataStore dsSPModelo ;
      private IGxDataStore dsTEST ;
      private IGxDataStore dsBovedaFiscal ;
      private IGxDataStore dsDataStore3 ;
      private IGxDataStore dsDataStore2 ;
      private IGxDataStore dsAzureBovedaF ;
      private IGxDataStore dsDatosExternos ;
      private IGxDataStore dsDefault ;
      private GXData.IDataStoreProvider pr_default ;
      /// <summary>
      /// Arrays declared together under one T000F prefix are parallel buffers with one array per
      /// column. Nullable columns such as UsuarioApellidoMat, UltimoIntento, EstatusUsuarioId and
      /// RolId each have a companion bool array prefixed n.
      /// </summary>
      private short[] T000F6_A15UsuarioId ;
      private string[] T000F6_A82UsuarioNombre ;
      private string[] T000F6_A83UsuarioApellidoPat ;
      private string[] T000F6_A84UsuarioApellidoMat ;
      private bool[] T000F6_n84UsuarioApellidoMat ;
      private string[] T000F6_A85UsuarioUsername ;
      private string[] T000F6_A86UsuarioPassword ;
      private string[] T000F6_A87UsuarioKey ;
      private DateTime[] T000F6_A90UsuarioFecha ;
      private DateTime[] T000F6_A91UsuarioFecUltMod ;
      private DateTime[] T000F6_A157UltimoIntento ;
      private bool[] T000F6_n157UltimoIntento ;
      private short[] T000F6_A89UsuarioFallidos ;
      private string[] T000F6_A78EstatusUsuarioNombre ;
      private short[] T000F6_A5EstatusUsuarioId ;
      private bool[] T000F6_n5EstatusUsuarioId ;
      private long[] T000F6_A13RolId ;
      private bool[] T000F6_n13RolId ;
      private string[] T000F6_A3Mb_Epr_cod ;
      private string[] T000F4_A78EstatusUsuarioNombre ;
      private string[] T000F5_A3Mb_Epr_cod ;
      private string[] T000F7_A78EstatusUsuarioNombre ;
      private string[] T000F8_A3Mb_Epr_cod ;
      private short[] T000F9_A15UsuarioId ;
      private short[] T000F3_A15UsuarioId ;
      private string[] T000F3_A82UsuarioNombre ;
      private string[] T000F3_A83UsuarioApellidoPat ;
      private string[] T000F3_A84UsuarioApellidoMat ;
      private bool[] T000F3_n84UsuarioApellidoMat ;
      private string[] T000F3_A85UsuarioUsername ;
      private string[] T000F3_A86UsuarioPassword ;
      private string[] T000F3_A87UsuarioKey ;
      private DateTime[] T000F3_A90UsuarioFecha ;
      private DateTime[] T000F3_A91UsuarioFecUltMod ;
      private DateTime[] T000F3_A157UltimoIntento ;
      private bool[] T000F3_n157UltimoIntento ;
      private short[] T000F3_A89UsuarioFallidos ;
      private short[] T000F3_A5EstatusUsuarioId ;
      private bool[] T000F3_n5EstatusUsuarioId ;
      private long[] T000F3_A13RolId ;
      private bool[] T000F3_n13RolId ;
      private short[] T000F10_A15UsuarioId ;
      private short[] T000F11_A15UsuarioId ;
      private short[] T000F2_A15UsuarioId ;
      private string[] T000F2_A82UsuarioNombre ;
      private string[] T000F2_A83UsuarioApellidoPat ;
      private string[] T000F2_A84UsuarioApellidoMat ;
      private bool[] T000F2_n84UsuarioApellidoMat ;
      private string[] T000F2_A85UsuarioUsername ;
      private string[] T000F2_A86UsuarioPassword ;
      private string[] T000F2_A87UsuarioKey ;
      private DateTime[] T000F2_A90UsuarioFecha ;
      private DateTime[] T000F2_A91UsuarioFecUltMod ;
      private DateTime[] T000F2_A157UltimoIntento ;
      private bool[] T000F2_n157UltimoIntento ;
      private short[] T000F2_A89UsuarioFallidos ;
      private short[] T000F2_A5EstatusUsuarioId ;
      private bool[] T000F2_n5EstatusUsuarioId ;
      private long[] T000F2_A13RolId ;
      private bool[] T000F2_n13RolId ;
      private short[] T000F12_A15UsuarioId ;
      private string[] T000F15_A78EstatusUsuarioNombre ;
      private string[] T000F16_A3Mb_Epr_cod ;
      private short[] T000F17_A1444UsuarioContactoId ;
      private long[] T000F18_A153CodigoConfirmacionId ;
      private string[] T000F19_A37SesionToken ;
      private short[] T000F20_A16UsuarioPerfilId ;
      private short[] T000F21_A15UsuarioId ;
      private GXData.IDataStoreProvider pr_bovedafiscal ;
      private GXData.IDataStoreProvider pr_datosexternos ;
      private GXData.IDataStoreProvider pr_spmodelo ;
      private GXData.IDataStoreProvider pr_test ;
      private GXData.IDataStoreProvider pr_azurebovedaf ;
      private GXData.IDataStoreProvider pr_datastore2 ;
      private GXData.IDataStoreProvider pr_datastore3 ;
      /// <summary>
      /// Returns early when GxWebError is already set and does nothing further in either case.
      /// </summary>
      protected void INITENV( )
      {
         if ( GxWebError != 0 )
         {
            return  ;
         }
      }

      /// <summary>
      /// Decides how the request is handled from its first parameter. Each Ajax branch validates
      /// the call and returns after its handler, and any failed IsValidAjaxCall sets GxWebError to
      /// 1 and returns, so webExecute takes no further action. The remaining steps prepare session,
      /// form and focus state for a normal page.
      /// </summary>
      protected void INITTRN( )
      {
         initialize_properties( ) ;
         entryPointCalled = false;
         gxfirstwebparm = GetNextPar( );
         gxfirstwebparm_bkp = gxfirstwebparm;
         // The decrypted form is only compared against Ajax mode names. A plain page request gets
         // the raw backup back in the final else.
         gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm);
         // The current JS output state is remembered so that output can be switched off for SPA
         // requests during dispatch and turned back on afterwards only if it was on.
         toggleJsOutput = isJsOutputEnabled( );
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
         if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
         {
            setAjaxCallMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            dyncall( GetNextPar( ));
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_7") == 0 )
         {
            // The id arrives as request text and is parsed with '.' as the decimal separator, then
            // cast to short; for example, "7" becomes 7 and is echoed back as "7" within a width
            // of 4.
            A5EstatusUsuarioId = (short)(NumberUtil.Val( GetPar( "EstatusUsuarioId"), "."));
            n5EstatusUsuarioId = false;
            AssignAttri("", false, "A5EstatusUsuarioId", StringUtil.LTrimStr( (decimal)(A5EstatusUsuarioId), 4, 0));
            setAjaxCallMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            gxLoad_7 ( A5EstatusUsuarioId) ;
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxExecAct_gxLoad_8") == 0 )
         {
            // Same pattern as the status id, but parsed into a long and echoed with a width of 15,
            // so a value such as "123456789012" is sent back unchanged.
            A13RolId = (long)(NumberUtil.Val( GetPar( "RolId"), "."));
            n13RolId = false;
            AssignAttri("", false, "A13RolId", StringUtil.LTrimStr( (decimal)(A13RolId), 15, 0));
            setAjaxCallMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            gxLoad_8 ( A13RolId) ;
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
         {
            // Both event modes move gxfirstwebparm on to the next parameter and continue with the
            // page set-up below, unlike the load modes, which return.
            setAjaxEventMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            gxfirstwebparm = GetNextPar( );
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxfullajaxEvt") == 0 )
         {
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            gxfirstwebparm = GetNextPar( );
         }
         else
         {
            // A plain request is validated with false, unlike the Ajax modes, which pass true.
            if ( ! IsValidAjaxCall( false) )
            {
               GxWebError = 1;
               return  ;
            }
            gxfirstwebparm = gxfirstwebparm_bkp;
         }
         if ( toggleJsOutput )
         {
            if ( context.isSpaRequest( ) )
            {
               enableJsOutput();
            }
         }
         // An empty or all-blank cookie is replaced by the encryption key encrypted with the
         // server key. GXKey below is then read by decrypting the cookie with the same server key.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
         }
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         // The JS output toggle is repeated around init_web_controls, so control set-up also runs
         // with JS output off for SPA requests.
         toggleJsOutput = isJsOutputEnabled( );
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
         init_web_controls( ) ;
         if ( toggleJsOutput )
         {
            if ( context.isSpaRequest( ) )
            {
               enableJsOutput();
            }
         }
         if ( ! context.isSpaRequest( ) )
         {
            if ( context.ExposeMetadata( ) )
            {
               Form.Meta.addItem("generator", "GeneXus C# 17_0_2-148375", 0) ;
            }
            Form.Meta.addItem("description", context.GetMessage( "Usuario", ""), 0) ;
         }
         // The redirect target, user return code and handled flag are cleared per request.
         // webExecute later redirects Ajax requests to wjLoc if a redirect is pending.
         context.wjLoc = "";
         context.nUserReturn = 0;
         context.wbHandled = 0;
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
         }
         if ( context.isAjaxRequest( ) )
         {
         }
         else
         {
            // Only full page loads put focus on the UsuarioId edit; Ajax requests keep the
            // client's focus.
            GX_FocusControl = edtUsuarioId_Internalname;
            AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
         }
         wbErr = false;
         // When local storage is not supported, the current URL is pushed onto the context
         // instead.
         if ( ! context.IsLocalStorageSupported( ) )
         {
            context.PushCurrentUrl();
         }
      }

      /// <summary>
      /// Used as the entry point: it creates its own context, loads the data stores into it and
      /// marks itself as main.
      /// </summary>
      public usuario( )
      {
         context = new GxContext( );
         GXData.DataStoreUtil.LoadDataStores( context);
         dsSPModelo = context.GetDataStore("SPModelo");
         dsTEST = context.GetDataStore("TEST");
         dsBovedaFiscal = context.GetDataStore("BovedaFiscal");
         dsDataStore3 = context.GetDataStore("DataStore3");
         dsDataStore2 = context.GetDataStore("DataStore2");
         dsAzureBovedaF = context.GetDataStore("AzureBovedaF");
         dsDatosExternos = context.GetDataStore("DatosExternos");
         dsDefault = context.GetDataStore("Default");
         IsMain = true ;
      }

      /// <summary>
      /// Runs inside a caller's context: it does not reload data stores, only looks them up by
      /// name, and it is not marked as main.
      /// </summary>
      public usuario( IGxContext context )
      {
         this.context = context;
         IsMain = false ;
         dsSPModelo = context.GetDataStore("SPModelo");
         dsTEST = context.GetDataStore("TEST");
         dsBovedaFiscal = context.GetDataStore("BovedaFiscal");
         dsDataStore3 = context.GetDataStore("DataStore3");
         dsDataStore2 = context.GetDataStore("DataStore2");
         dsAzureBovedaF = context.GetDataStore("AzureBovedaF");
         dsDatosExternos = context.GetDataStore("DatosExternos");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( )
      {
         this.execute_int();
      }

      private void execute_int( )
      {
         isStatic = false;
         webExecute();
      }

      protected override void createObjects( )
      {
      }

      /// <summary>
      /// The rest of the request uses the page mode that INITTRN chose. cleanup runs at the end
      /// whether or not the request was rejected.
      /// </summary>
      public override void webExecute( )
      {
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         // INITTRN decides the request mode that the checks below depend on.
         INITENV( ) ;
         INITTRN( ) ;
         // INITTRN sets GxWebError to 1 when a request fails validation, so this check skips
         // UserMain and Draw for rejected requests. Ajax call modes also stop here after their
         // handler has answered.
         if ( ( GxWebError == 0 ) && ! isAjaxCallMode( ) )
         {
            ValidateSpaRequest();
            UserMain();
            // Full-Ajax mode and dynamic components skip HTML rendering; UserMain still runs for
            // them.
            if ( ! isFullAjaxMode( ) && ( nDynComponent == 0 ) )
            {
               Draw();
            }
            if ( ( GxWebError == 0 ) && context.isAjaxRequest( ) )
            {
               enableOutput();
               if ( ! context.isAjaxRequest( ) )
               {
                  context.GX_webresponse.AppendHeader("Cache-Control", "no-store");
               }
               // Without a pending redirect, the Ajax reply is the context's JSON response. With
               // one, output is switched off, headers are written and the client is sent to wjLoc,
               // followed by any queued Ajax commands.
               if ( ! context.WillRedirect( ) )
               {
                  AddString( context.getJSONResponse( )) ;
               }
               else
               {
                  if ( context.isAjaxRequest( ) )
                  {
                     disableOutput();
                  }
                  RenderHtmlHeaders( ) ;
                  context.Redirect( context.wjLoc );
                  context.DispatchAjaxCommands();
               }
            }
         }
         cleanup();
      }

      protected void fix_multi_value_controls( )
      {
      }

      /// <summary>
      /// Ajax requests get no HTML body, and a pending redirect ends drawing early. Otherwise the
      /// button-state and caption steps run before DrawControls, so the states they set are in
      /// place when the controls are written, and the form is closed last.
      /// </summary>
      protected void Draw( )
      {
         if ( context.isAjaxRequest( ) )
         {
            disableOutput();
         }
         if ( GxWebStd.gx_redirect( context) )
         {
            return  ;
         }
         disable_std_buttons( ) ;
         enableDisable( ) ;
         set_caption( ) ;
         DrawControls( ) ;
         fix_multi_value_controls( ) ;
         RenderHtmlCloseForm0F15( ) ;
      }
   }

}
