using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// The caller's session: company, user and token, checked by esesionservicios.
   /// </summary>
   public class SdtSDTSesion : GxUserType
   {
      public SdtSDTSesion( IGxContext context ) : base(context)
      {
         gxTpr_Mb_epr_cod = "";
         gxTpr_Sesiontoken = "";
      }

      public string gxTpr_Mb_epr_cod { get; set; }
      public short gxTpr_Usuarioid { get; set; }
      public string gxTpr_Sesiontoken { get; set; }
   }

   /// <summary>
   /// JSON body {"Mb_Epr_cod":"E01","UsuarioId":1,"SesionToken":"t1"}. The serializer creates it
   /// without a constructor, so sdt is made on first use.
   /// </summary>
   [DataContract(Name = "SDTSesion", Namespace = "Seguridad")]
   public class SdtSDTSesion_RESTInterface
   {
      [DataMember(Name = "Mb_Epr_cod")]
      public string gxTpr_Mb_epr_cod
      {
         get { return sdt.gxTpr_Mb_epr_cod ; }
         set { sdt.gxTpr_Mb_epr_cod = value; }
      }

      [DataMember(Name = "UsuarioId")]
      public short gxTpr_Usuarioid
      {
         get { return sdt.gxTpr_Usuarioid ; }
         set { sdt.gxTpr_Usuarioid = value; }
      }

      [DataMember(Name = "SesionToken")]
      public string gxTpr_Sesiontoken
      {
         get { return sdt.gxTpr_Sesiontoken ; }
         set { sdt.gxTpr_Sesiontoken = value; }
      }

      public SdtSDTSesion sdt
      {
         get {
            if ( _sdt == null )
            {
               _sdt = new SdtSDTSesion(null);
            }
            return _sdt ;
         }
      }

      private SdtSDTSesion _sdt ;
   }

}
