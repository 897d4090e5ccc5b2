/*
 * Creates a random numeric confirmation code for a user, stores it as an active row in the
 * CodigoConfirmacion table stamped with the server time, and hands the code back as a trimmed
 * string. Callers enter through execute, executeUdp or executeSubmit; each sets the user id field,
 * runs initialize to build the cursor buffers and data store provider, then runs executePrivate,
 * which reads the user's row, inserts the code, sets the error state and calls cleanup. Input,
 * output and cursor results travel between these steps in instance fields, so initialize must run
 * before executePrivate.
 */
using System;
using System.Security.Cryptography;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs.seguridad {
   public class icodigoconfirmacion : GXProcedure
   {
      /// <summary>
      /// Builds its own context and loads the data stores; IsMain true makes cleanup commit and
      /// close connections itself.
      /// </summary>
      public icodigoconfirmacion( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsSPModelo = this.context.GetDataStore("SPModelo");
         dsTEST = this.context.GetDataStore("TEST");
         dsBovedaFiscal = this.context.GetDataStore("BovedaFiscal");
         dsDataStore3 = this.context.GetDataStore("DataStore3");
         dsDataStore2 = this.context.GetDataStore("DataStore2");
         dsAzureBovedaF = this.context.GetDataStore("AzureBovedaF");
         dsDatosExternos = this.context.GetDataStore("DatosExternos");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
      }

      /// <summary>
      /// Shares the caller's context, so the insert joins the caller's transaction instead of
      /// committing here.
      /// </summary>
      public icodigoconfirmacion( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsSPModelo = this.context.GetDataStore("SPModelo");
         dsTEST = this.context.GetDataStore("TEST");
         dsBovedaFiscal = this.context.GetDataStore("BovedaFiscal");
         dsDataStore3 = this.context.GetDataStore("DataStore3");
         dsDataStore2 = this.context.GetDataStore("DataStore2");
         dsAzureBovedaF = this.context.GetDataStore("AzureBovedaF");
         dsDatosExternos = this.context.GetDataStore("DatosExternos");
         dsDefault = this.context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( short aP0_UsuarioId ,
                           out string aP1_UsuConCodigo )
      {
         // The user id is not reset by initialize, so it must be stored before that call.
         this.AV9UsuarioId = aP0_UsuarioId;
         this.AV10UsuConCodigo = "" ;
         initialize();
         executePrivate();
         aP1_UsuConCodigo=this.AV10UsuConCodigo;
      }

      public string executeUdp( short aP0_UsuarioId )
      {
         // The out argument lands in a field; the code is returned from AV10UsuConCodigo, which
         // execute has already filled.
         execute(aP0_UsuarioId, out aP1_UsuConCodigo);
         return AV10UsuConCodigo ;
      }

      public void executeSubmit( short aP0_UsuarioId ,
                                 out string aP1_UsuConCodigo )
      {
         icodigoconfirmacion objicodigoconfirmacion;
         // The background run uses a new instance with its own context, with the submit settings
         // copied from the current one.
         objicodigoconfirmacion = new icodigoconfirmacion();
         objicodigoconfirmacion.AV9UsuarioId = aP0_UsuarioId;
         objicodigoconfirmacion.AV10UsuConCodigo = "" ;
         objicodigoconfirmacion.context.SetSubmitInitialConfig(context);
         objicodigoconfirmacion.initialize();
         // PropagateCulture wraps the callback so the pool thread runs with the caller's culture
         // settings.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objicodigoconfirmacion);
         aP1_UsuConCodigo=this.AV10UsuConCodigo;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((icodigoconfirmacion)(stateInfo)).executePrivate();
         }
         catch ( Exception e )
         {
            // The failure is written to the event log before the exception is raised again on the
            // pool thread.
            GXUtil.SaveToEventLog( "Design", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         if (!context.isAjaxRequest( ))
         {
            // Outside ajax requests, the response is given a header allowing any origin.
            AV12HttpResponse.AppendHeader(context.GetMessage( "Access-Control-Allow-Origin", ""), "*");
         }
         // The using block disposes the generator once the four bytes are drawn.
         using ( RandomNumberGenerator rng = RandomNumberGenerator.Create( ) )
         {
            byte[] randomBytes = new byte[4];
            rng.GetBytes( randomBytes);
            // The unsigned value runs from 0 to 4294967295; modulo 999999 gives 0 to 999998 and
            // adding 1 gives 1 to 999999, so the code has one to six digits and no leading zeros.
            // For example, 1000000 gives 1000000 % 999999 = 1, plus 1 = 2.
            AV11num = (int)(BitConverter.ToUInt32( randomBytes, 0) % 999999 + 1);
         }
         // Str pads the number to ten characters with no decimals; Trim removes the padding, so 42
         // becomes "42".
         AV10UsuConCodigo = StringUtil.Trim( StringUtil.Str( (decimal)(AV11num), 10, 0));
         /* Using cursor P00162 */
         pr_default.execute(0, new Object[] {AV9UsuarioId});
         // Status 101 ends the fetch loop; the break keeps only the first row, so at most one
         // row's values are copied.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A13RolId = P00162_A13RolId[0];
            n13RolId = P00162_n13RolId[0];
            A15UsuarioId = P00162_A15UsuarioId[0];
            A3Mb_Epr_cod = P00162_A3Mb_Epr_cod[0];
            A3Mb_Epr_cod = P00162_A3Mb_Epr_cod[0];
            AV8Mb_Epr_cod = A3Mb_Epr_cod;
            break;
         }
         pr_default.close(0);
         // The insert uses the id passed in, so a row is written even when the read above found no
         // row.
         A15UsuarioId = AV9UsuarioId;
         /*
            INSERT RECORD ON TABLE CodigoConfirmacion

         */
         A154CodigoConfirmacionFecha = DateTimeUtil.ServerNow( context, pr_default);
         A155CodigoConfirmacionActivo = true;
         A156CodigoConfirmacionCodigo = AV10UsuConCodigo;
         /* Using cursor P00163 */
         pr_default.execute(1, new Object[] {A15UsuarioId, A154CodigoConfirmacionFecha, A155CodigoConfirmacionActivo, A156CodigoConfirmacionCodigo});
         // The insert cursor returns the new row's identifier through its one-element buffer.
         A153CodigoConfirmacionId = P00163_A153CodigoConfirmacionId[0];
         pr_default.close(1);
         // Flags the table as changed for the default store's cache.
         dsDefault.SmartCacheProvider.SetUpdated("CodigoConfirmacion") ;
         // Status 1 from the insert cursor marks a failed insert; the error flag and the message
         // key record it for the caller.
         if ( (pr_default.getStatus(1) == 1) )
         {
            context.Gx_err = 1;
            Gx_emsg = context.GetMessage( "GXM_noupdate", "");
         }
         else
         {
            context.Gx_err = 0;
            Gx_emsg = "";
         }
         cleanup();
      }

      public override void cleanup( )
      {
         // The insert is committed and the connections closed only when this instance created
         // its own context; a caller's context commits or rolls back with the caller's work.
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CommitDataStores( "seguridad.icodigoconfirmacion",pr_default);
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV10UsuConCodigo = "" ;
         // The response object is bound to this instance's context, which may be the caller's.
         AV12HttpResponse = new GxHttpResponse( context);
         scmdbuf = "";
         P00162_A13RolId = new long[1] ;
         P00162_n13RolId = new bool[] {false} ;
         P00162_A15UsuarioId = new short[1] ;
         P00162_A3Mb_Epr_cod = new string[] {""} ;
         A3Mb_Epr_cod = "";
         AV8Mb_Epr_cod = "";
         A154CodigoConfirmacionFecha = DateTime.MinValue;
         A156CodigoConfirmacionCodigo = "";
         P00163_A153CodigoConfirmacionId = new long[1] ;
         Gx_emsg = "";
         // Each inner array lists one cursor's output buffers in column order: cursor 0 fills the
         // P00162 arrays and cursor 1 fills the P00163 array. Every buffer has one element because
         // each fetch reads a single row.
         pr_default = new DataStoreProvider(context, new icodigoconfirmacion__default(),
            new Object[][] {
                new Object[] {
               P00162_A13RolId, P00162_n13RolId, P00162_A15UsuarioId, P00162_A3Mb_Epr_cod
               }
               , new Object[] {
               P00163_A153CodigoConfirmacionId
               }
            }
         );
         // Clears any earlier error so a fresh run starts with no error.
         context.Gx_err = 0;
      }

      /// <summary>
      /// Input user id, set by the entry methods before initialize runs.
      /// </summary>
      private short AV9UsuarioId ;
      private short A15UsuarioId ;
      private int AV11num ;
      private int GX_INS29 ;
      private long A13RolId ;
      private long A153CodigoConfirmacionId ;
      /// <summary>
      /// Output code, the decimal text of the random number.
      /// </summary>
      private string AV10UsuConCodigo ;
      private string scmdbuf ;
      private string A3Mb_Epr_cod ;
      private string AV8Mb_Epr_cod ;
      private string A156CodigoConfirmacionCodigo ;
      private string Gx_emsg ;
      private DateTime A154CodigoConfirmacionFecha ;
      /// <summary>
      /// Null indicator for RolId from the read cursor.
      /// </summary>
      private bool n13RolId ;
      private bool A155CodigoConfirmacionActivo ;
      private GeneXus.Data.IGxDataStore dsSPModelo;
      private GeneXus.Data.IGxDataStore dsTEST;
      private GeneXus.Data.IGxDataStore dsBovedaFiscal;
      private GeneXus.Data.IGxDataStore dsDataStore3;
      private GeneXus.Data.IGxDataStore dsDataStore2;
      private GeneXus.Data.IGxDataStore dsAzureBovedaF;
      private GeneXus.Data.IGxDataStore dsDatosExternos;
      private GeneXus.Data.IGxDataStore dsDefault;
      private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
      private long[] P00162_A13RolId ;
      private bool[] P00162_n13RolId ;
      private short[] P00162_A15UsuarioId ;
      private string[] P00162_A3Mb_Epr_cod ;
      private long[] P00163_A153CodigoConfirmacionId ;
      private string aP1_UsuConCodigo ;
      private GxHttpResponse AV12HttpResponse ;
   }

}
