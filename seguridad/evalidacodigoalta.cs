/*
 * Checks whether a three-part client code is an active registration code for a given company key.
 * The three parts are trimmed and joined, then one cursor selects CodigoAlta rows that match the
 * company code, the joined key and status 1. Any returned row sets the result to true, and no row
 * leaves it false. execute and executeUdp run the check synchronously, and executeSubmit queues it
 * on a thread-pool worker. Each path calls initialize before executePrivate, so the cursor
 * provider and its fetch buffers exist first. The helper class holds the SQL, binds both
 * parameters and copies each fetched row into those buffers.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs.seguridad {
   public class evalidacodigoalta : GXProcedure
   {
      public evalidacodigoalta( )
      {
         // This standalone constructor builds its own context and loads the data stores. IsMain is
         // true, so cleanup also closes the connections.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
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
      /// This constructor shares the caller's context and sets IsMain to false, so cleanup leaves
      /// the caller's connections open.
      /// </summary>
      public evalidacodigoalta( IGxContext context )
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

      public void execute( string aP0_Mb_Epr_cod ,
                           string aP1_Codigocliente1 ,
                           string aP2_Codigocliente2 ,
                           string aP3_Codigocliente3 ,
                           out bool aP4_codigovalido )
      {
         this.AV8Mb_Epr_cod = aP0_Mb_Epr_cod;
         this.AV9Codigocliente1 = aP1_Codigocliente1;
         this.AV10Codigocliente2 = aP2_Codigocliente2;
         this.AV11Codigocliente3 = aP3_Codigocliente3;
         // The result starts as false so that a run which reads no rows reports an invalid code.
         this.AV12codigovalido = false ;
         initialize();
         executePrivate();
         aP4_codigovalido=this.AV12codigovalido;
      }

      public bool executeUdp( string aP0_Mb_Epr_cod ,
                              string aP1_Codigocliente1 ,
                              string aP2_Codigocliente2 ,
                              string aP3_Codigocliente3 )
      {
         // The out target is the aP4_codigovalido field, and the value returned is
         // AV12codigovalido as execute left it.
         execute(aP0_Mb_Epr_cod, aP1_Codigocliente1, aP2_Codigocliente2, aP3_Codigocliente3, out aP4_codigovalido);
         return AV12codigovalido ;
      }

      public void executeSubmit( string aP0_Mb_Epr_cod ,
                                 string aP1_Codigocliente1 ,
                                 string aP2_Codigocliente2 ,
                                 string aP3_Codigocliente3 ,
                                 out bool aP4_codigovalido )
      {
         evalidacodigoalta objevalidacodigoalta;
         // The worker gets a fresh instance with its own context, so nothing about the cursor or
         // its state is shared with this object.
         objevalidacodigoalta = new evalidacodigoalta();
         objevalidacodigoalta.AV8Mb_Epr_cod = aP0_Mb_Epr_cod;
         objevalidacodigoalta.AV9Codigocliente1 = aP1_Codigocliente1;
         objevalidacodigoalta.AV10Codigocliente2 = aP2_Codigocliente2;
         objevalidacodigoalta.AV11Codigocliente3 = aP3_Codigocliente3;
         objevalidacodigoalta.AV12codigovalido = false ;
         // The new context copies the submit configuration from this instance's context before
         // initialize builds the provider on it.
         objevalidacodigoalta.context.SetSubmitInitialConfig(context);
         objevalidacodigoalta.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objevalidacodigoalta);
         aP4_codigovalido=this.AV12codigovalido;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((evalidacodigoalta)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is written to the event log under "Design" and then rethrown on the
            // worker thread.
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Using cursor P001P2 */
         AV13CodigoCompleto = StringUtil.Trim( AV9Codigocliente1) + StringUtil.Trim( AV10Codigocliente2) + StringUtil.Trim( AV11Codigocliente3);
         // This acts as a found flag: it stays 0 unless the loop body runs for at least one row.
         AV16GXLvl13 = 0;
         pr_default.execute(0, new Object[] {AV8Mb_Epr_cod, AV13CodigoCompleto});
         // The loop keeps reading until the provider reports status 101 for cursor 0, which ends
         // the fetch.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Each row is copied out of the one-element buffers that getResults fills. Only the
            // found flag and the result depend on whether a row arrived.
            A159status = P001P2_A159status[0];
            A158Clave = P001P2_A158Clave[0];
            A3Mb_Epr_cod = P001P2_A3Mb_Epr_cod[0];
            A161CodigoAltaId = P001P2_A161CodigoAltaId[0];
            AV16GXLvl13 = 1;
            AV12codigovalido = true;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // This repeats the false default from execute for the case where no row matched.
         if ( AV16GXLvl13 == 0 )
         {
            AV12codigovalido = false;
         }
         cleanup();
      }

      public override void cleanup( )
      {
         // Open cursors are closed first, and connections are closed only when this instance owns
         // its context.
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV13CodigoCompleto = "";
         scmdbuf = "";
         // These one-element arrays are the fetch buffers, and getResults overwrites index 0 on
         // every row.
         P001P2_A159status = new short[1] ;
         P001P2_A158Clave = new string[] {""} ;
         P001P2_A3Mb_Epr_cod = new string[] {""} ;
         P001P2_A161CodigoAltaId = new int[1] ;
         A158Clave = "";
         A3Mb_Epr_cod = "";
         // Cursor 0 is bound to the buffers in this order: status, Clave, Mb_Epr_cod,
         // CodigoAltaId. getResults fills buf[0] through buf[3] in the same order.
         pr_default = new DataStoreProvider(context, new evalidacodigoalta__default(),
            new Object[][] {
                new Object[] {
               P001P2_A159status, P001P2_A158Clave, P001P2_A3Mb_Epr_cod, P001P2_A161CodigoAltaId
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
         /* End function initialize */
      }

      private short AV16GXLvl13 ;
      private short A159status ;
      private int A161CodigoAltaId ;
      private string AV8Mb_Epr_cod ;
      private string scmdbuf ;
      private string A3Mb_Epr_cod ;
      private bool AV12codigovalido ;
      private string AV9Codigocliente1 ;
      private string AV10Codigocliente2 ;
      private string AV11Codigocliente3 ;
      private string AV13CodigoCompleto ;
      private string A158Clave ;
      private IGxDataStore dsSPModelo ;
      private IGxDataStore dsTEST ;
      private IGxDataStore dsBovedaFiscal ;
      private IGxDataStore dsDataStore3 ;
      private IGxDataStore dsDataStore2 ;
      private IGxDataStore dsAzureBovedaF ;
      private IGxDataStore dsDatosExternos ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private short[] P001P2_A159status ;
      private string[] P001P2_A158Clave ;
      private string[] P001P2_A3Mb_Epr_cod ;
      private int[] P001P2_A161CodigoAltaId ;
      private bool aP4_codigovalido ;
   }

   /// <summary>
   /// Supplies the cursor definition, parameter binding and row reading that the DataStoreProvider
   /// uses for the procedure's single cursor.
   /// </summary>
   public class evalidacodigoalta__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
    }

    private static CursorDef[] def;

    private void cursorDefinitions( )
    {
       // def is static, so the cursor definition is built once per process and shared by every
       // helper instance.
       if ( def == null )
       {
          Object[] prmP001P2;
          prmP001P2 = new Object[] {
          new Object[] {"@AV8Mb_Epr_cod",SqlDbType.NChar,3,0} ,
          new Object[] {"@AV13CodigoCompleto",SqlDbType.NVarChar,15,0}
          } ;
          // The WHERE clause requires an exact company code, an exact joined key and status = 1,
          // so rows with any other status never count as valid.
          def= new CursorDef[] {
              new CursorDef("P001P2", "SELECT [status], [Clave], [Mb_Epr_cod], [CodigoAltaId] FROM [CodigoAlta] WHERE ([Mb_Epr_cod] = @AV8Mb_Epr_cod) AND ([Clave] = @AV13CodigoCompleto) AND ([status] = 1) ORDER BY [Mb_Epr_cod] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP001P2,100, GxCacheFrequency.OFF ,false,false )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // SQL columns 1 to 4 map to buffer slots 0 to 3. Mb_Epr_cod is read as a fixed-width
             // string of 3, matching its NChar(3) parameter.
             case 0 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((string[]) buf[1])[0] = rslt.getVarchar(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 3);
                ((int[]) buf[3])[0] = rslt.getInt(4);
                return;
       }
    }

    public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
    {
       switch ( cursor )
       {
             case 0 :
                // Positions 1 and 2 follow the declaration order of @AV8Mb_Epr_cod and
                // @AV13CodigoCompleto, which match the object array passed to pr_default.execute.
                stmt.SetParameter(1, (string)parms[0]);
                stmt.SetParameter(2, (string)parms[1]);
                return;
       }
    }

 }

}
