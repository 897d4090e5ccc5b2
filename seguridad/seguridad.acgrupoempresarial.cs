/*
 * Looks up the business group that belongs to one company code and returns it as a collection
 * holding at most one item. execute stores the code, initialize sets up the result collection and
 * binds single-slot fetch buffers to a data store provider, and executePrivate opens cursor 0 with
 * the code. It copies the first fetched row into a new item, adds the item, and then calls
 * cleanup. If no row matches, the caller gets an empty collection.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Threading;
using GeneXus.Programs;
using GeneXus.Programs.servicios;
using GeneXus.Http.Server;
using GeneXus.Data.NTier;
namespace GeneXus.Programs.seguridad
{
	public class acgrupoempresarial : GXProcedure
	{
		/// <summary>
		/// Builds its own context and loads the data stores, so it marks itself as main and cleanup
		/// will close the connections.
		/// </summary>
		public acgrupoempresarial( )
		{
			context = new GxContext() ;
         DataStoreUtil.LoadDataStores(context);
         dsSPModelo = context.GetDataStore("SPModelo");
         dsTEST = context.GetDataStore("TEST");
         dsBovedaFiscal = context.GetDataStore("BovedaFiscal");
         dsDataStore3 = context.GetDataStore("DataStore3");
         dsDataStore2 = context.GetDataStore("DataStore2");
         dsAzureBovedaF = context.GetDataStore("AzureBovedaF");
         dsDatosExternos = context.GetDataStore("DatosExternos");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
      }

      /// <summary>
      /// Shares the caller's context and sets IsMain to false, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public acgrupoempresarial( IGxContext context )
      {
         this.context = context;
         IsMain = false;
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

      /// <summary>
      /// The out value is assigned only after executePrivate finishes, so it holds whatever item
      /// the query added.
      /// </summary>
      public void execute( string aP0_Mb_Epr_cod ,
                           out GXBaseCollection<SdtSDTGrupoEmpresarial_SDTGrupoEmpresarialItem> aP1_SDTGrupoEmpresarial )
      {
         this.AV10Mb_Epr_cod = aP0_Mb_Epr_cod;
         this.AV9SDTGrupoEmpresarial = new GXBaseCollection<SdtSDTGrupoEmpresarial_SDTGrupoEmpresarialItem>( context, "SDTGrupoEmpresarialItem", "PredictiveSetup") ;
         initialize();
         executePrivate();
         aP1_SDTGrupoEmpresarial=this.AV9SDTGrupoEmpresarial;
      }

      /// <summary>
      /// The out target is a private field, and AV9SDTGrupoEmpresarial is returned directly; after
      /// execute both refer to the same collection.
      /// </summary>
      public GXBaseCollection<SdtSDTGrupoEmpresarial_SDTGrupoEmpresarialItem> executeUdp( string aP0_Mb_Epr_cod )
      {
         execute(aP0_Mb_Epr_cod, out aP1_SDTGrupoEmpresarial);
         return AV9SDTGrupoEmpresarial ;
      }

      /// <summary>
      /// Runs the query on a new instance queued to the thread pool, so this method returns before
      /// that query has run. The new instance copies the submit settings from this context.
      /// </summary>
      public void executeSubmit( string aP0_Mb_Epr_cod ,
                                 out GXBaseCollection<SdtSDTGrupoEmpresarial_SDTGrupoEmpresarialItem> aP1_SDTGrupoEmpresarial )
      {
         acgrupoempresarial objacgrupoempresarial;
         objacgrupoempresarial = new acgrupoempresarial();
         objacgrupoempresarial.AV10Mb_Epr_cod = aP0_Mb_Epr_cod;
         objacgrupoempresarial.AV9SDTGrupoEmpresarial = new GXBaseCollection<SdtSDTGrupoEmpresarial_SDTGrupoEmpresarialItem>( context, "SDTGrupoEmpresarialItem", "PredictiveSetup") ;
         objacgrupoempresarial.context.SetSubmitInitialConfig(context);
         objacgrupoempresarial.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objacgrupoempresarial);
         aP1_SDTGrupoEmpresarial=this.AV9SDTGrupoEmpresarial;
      }

      /// <summary>
      /// Runs on a pool thread. A failure is written to the event log before it is thrown again.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((acgrupoempresarial)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
               GXUtil.SaveToEventLog("Design", e);
               throw e;
         }
      }

      private void executePrivate( )
      {
         // Adds a wildcard cross-origin header only when the request is not an Ajax request.
         if ( ! context.isAjaxRequest( ) )
         {
            AV11HttpResponse.AppendHeader(context.GetMessage( "Access-Control-Allow-Origin", ""), "*");
         }
         /* Using cursor P000D2 */
         pr_default.execute(0, new Object[] {AV10Mb_Epr_cod});
         // Each fetch fills the P000D2 buffers, and the loop treats status 101 as meaning no more
         // rows.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Copies the fetched row out of the slot-0 buffers before they are overwritten by any
            // later fetch.
            A3Mb_Epr_cod = P000D2_A3Mb_Epr_cod[0];
            A79GrupoEmpresarialNombre = P000D2_A79GrupoEmpresarialNombre[0];
            A80GrupoEmpresarialRazonSocial = P000D2_A80GrupoEmpresarialRazonSocial[0];
            A670GrupoEmpresarialContacto = P000D2_A670GrupoEmpresarialContacto[0];
            A671GrupoEmpresarialCorreoContacto = P000D2_A671GrupoEmpresarialCorreoContacto[0];
            A81GrupoEmpresarialFecha = P000D2_A81GrupoEmpresarialFecha[0];
            // Creates a new item for each row so the stored item is not shared with a later one.
            AV8SDTGrupoEmpresarialItem = new SdtSDTGrupoEmpresarial_SDTGrupoEmpresarialItem(context);
            AV8SDTGrupoEmpresarialItem.gxTpr_Grupoempresarialnombre = A79GrupoEmpresarialNombre;
            AV8SDTGrupoEmpresarialItem.gxTpr_Grupoempresarialrazonsocial = A80GrupoEmpresarialRazonSocial;
            AV8SDTGrupoEmpresarialItem.gxTpr_Grupoempresarialcontacto = A670GrupoEmpresarialContacto;
            AV8SDTGrupoEmpresarialItem.gxTpr_Grupoempresarialcorreocontacto = A671GrupoEmpresarialCorreoContacto;
            AV8SDTGrupoEmpresarialItem.gxTpr_Grupoempresarialfecha = A81GrupoEmpresarialFecha;
            AV9SDTGrupoEmpresarial.Add(AV8SDTGrupoEmpresarialItem, 0);
            /* Exiting from a For First loop. */
            break;
         }
         // Closes cursor 0 before cleanup, whether or not a row was found.
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Runs at the end of every executePrivate. It closes connections only for a main instance
      /// and then calls exitApplication.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Must run before executePrivate, because it creates the provider and the buffers that the
      /// cursor writes into. It also replaces any result collection set before it was called.
      /// </summary>
      public override void initialize( )
      {
         AV9SDTGrupoEmpresarial = new GXBaseCollection<SdtSDTGrupoEmpresarial_SDTGrupoEmpresarialItem>( context, "SDTGrupoEmpresarialItem", "PredictiveSetup");
         AV11HttpResponse = new GxHttpResponse( context);
         scmdbuf = "";
         // Each buffer is a one-element array, because the provider writes the current row into
         // element 0.
         P000D2_A3Mb_Epr_cod = new string[] {""} ;
         P000D2_A79GrupoEmpresarialNombre = new string[] {""} ;
         P000D2_A80GrupoEmpresarialRazonSocial = new string[] {""} ;
         P000D2_A670GrupoEmpresarialContacto = new string[] {""} ;
         P000D2_A671GrupoEmpresarialCorreoContacto = new string[] {""} ;
         P000D2_A81GrupoEmpresarialFecha = new DateTime[] {DateTime.MinValue} ;
         A3Mb_Epr_cod = "";
         A79GrupoEmpresarialNombre = "";
         A80GrupoEmpresarialRazonSocial = "";
         A670GrupoEmpresarialContacto = "";
         A671GrupoEmpresarialCorreoContacto = "";
         A81GrupoEmpresarialFecha = DateTime.MinValue;
         AV8SDTGrupoEmpresarialItem = new SdtSDTGrupoEmpresarial_SDTGrupoEmpresarialItem(context);
         // The position of each buffer in the array must match the column order of cursor 0: code,
         // name, legal name, contact, contact email, and date.
         pr_default = new DataStoreProvider(context, new acgrupoempresarial__default(),
            new Object[][] {
                new Object[] {
               P000D2_A3Mb_Epr_cod, P000D2_A79GrupoEmpresarialNombre, P000D2_A80GrupoEmpresarialRazonSocial, P000D2_A670GrupoEmpresarialContacto, P000D2_A671GrupoEmpresarialCorreoContacto, P000D2_A81GrupoEmpresarialFecha
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// This is the company code that execute receives. It is the only parameter passed to cursor
      /// 0.
      /// </summary>
      private string AV10Mb_Epr_cod ;
      private string scmdbuf ;
      /// <summary>
      /// These A fields hold the current row, copied from the buffers.
      /// </summary>
      private string A3Mb_Epr_cod ;
      private DateTime A81GrupoEmpresarialFecha ;
      private string A79GrupoEmpresarialNombre ;
      private string A80GrupoEmpresarialRazonSocial ;
      private string A670GrupoEmpresarialContacto ;
      private string A671GrupoEmpresarialCorreoContacto ;
      private IGxDataStore dsSPModelo ;
      private IGxDataStore dsTEST ;
      private IGxDataStore dsBovedaFiscal ;
      private IGxDataStore dsDataStore3 ;
      private IGxDataStore dsDataStore2 ;
      private IGxDataStore dsAzureBovedaF ;
      private IGxDataStore dsDatosExternos ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// This provider runs cursor 0 and fills the P000D2 buffers.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private string[] P000D2_A3Mb_Epr_cod ;
      private string[] P000D2_A79GrupoEmpresarialNombre ;
      private string[] P000D2_A80GrupoEmpresarialRazonSocial ;
      private string[] P000D2_A670GrupoEmpresarialContacto ;
      private string[] P000D2_A671GrupoEmpresarialCorreoContacto ;
      private DateTime[] P000D2_A81GrupoEmpresarialFecha ;
      private GXBaseCollection<SdtSDTGrupoEmpresarial_SDTGrupoEmpresarialItem> aP1_SDTGrupoEmpresarial ;
      private GxHttpResponse AV11HttpResponse ;
      /// <summary>
      /// This is the result that execute returns. It holds zero items or one item.
      /// </summary>
      private GXBaseCollection<SdtSDTGrupoEmpresarial_SDTGrupoEmpresarialItem> AV9SDTGrupoEmpresarial ;
      private SdtSDTGrupoEmpresarial_SDTGrupoEmpresarialItem AV8SDTGrupoEmpresarialItem ;
   }

}
