/*
 * Carries one user's names, username, Mb_epr_cod and role id together with office and mobile
 * phones, extension and immediate boss name, as plain auto-properties with no dirty tracking.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// One user of the list acusuarios returns, with its contact's phones.
   /// </summary>
   public class SdtSDT_Usuarios_SDT_UsuariosItem : GxUserType
   {
      public SdtSDT_Usuarios_SDT_UsuariosItem( IGxContext context ) : base(context)
      {
         gxTpr_Usuarionombre = "";
         gxTpr_Usuarioapellidopat = "";
         gxTpr_Usuarioapellidomat = "";
         gxTpr_Usuariousername = "";
         gxTpr_Mb_epr_cod = "";
         gxTpr_Nombrejefeinmediato = "";
      }

      /// <summary>
      /// The id is a short, while Rolid and the two phones are long. All numeric members are 0
      /// until set, and the constructor gives only the strings empty text.
      /// </summary>
      public short gxTpr_Usuarioid { get; set; }
      public string gxTpr_Usuarionombre { get; set; }
      public string gxTpr_Usuarioapellidopat { get; set; }
      public string gxTpr_Usuarioapellidomat { get; set; }
      public string gxTpr_Usuariousername { get; set; }
      public string gxTpr_Mb_epr_cod { get; set; }
      public long gxTpr_Rolid { get; set; }
      public long gxTpr_Telefonocelular { get; set; }
      public long gxTpr_Telefonooficina { get; set; }
      public short gxTpr_Extension { get; set; }
      public string gxTpr_Nombrejefeinmediato { get; set; }
   }

}
