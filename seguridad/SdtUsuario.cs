/*
 * Holds one Usuario row in memory: id, three name parts, username, password and key strings,
 * creation, last-change and last-attempt dates, a failed-attempt count, status id and name, role
 * id, Mb_epr_cod and Mode. Most members also have a _Z counterpart with its own setter.
 * getTransaction creates the usuario_bc handler once and keeps it in trn, and Load passes a user
 * id to it as the key. UpdateDirties copies from another SdtUsuario only the members that SDT
 * marked dirty, assigning them through this object's setters.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// The Usuario business component as a structured type. Save, Update, Delete, Success and
   /// GetMessages go to the usuario_bc handler made with the SDT. Every setter marks its member
   /// dirty. The _Z members hold the values last read, for the handler's concurrency check.
   /// </summary>
   public class SdtUsuario : GeneXus.Utils.GxSilentTrnSdt
   {
      /// <summary>
      /// Only strings are assigned, and only through the fields, so nothing is dirty after
      /// construction. Usuarioid, Usuariofallidos, Estatususuarioid, Rolid and the dates keep 0 or
      /// DateTime.MinValue. Estatususuarionombre, Mb_epr_cod and Mode have no _Z counterpart.
      /// </summary>
      public SdtUsuario( IGxContext context ) : base(context)
      {
         gxTv_SdtUsuario_Usuarionombre = "";
         gxTv_SdtUsuario_Usuarioapellidopat = "";
         gxTv_SdtUsuario_Usuarioapellidomat = "";
         gxTv_SdtUsuario_Usuariousername = "";
         gxTv_SdtUsuario_Usuariopassword = "";
         gxTv_SdtUsuario_Usuariokey = "";
         gxTv_SdtUsuario_Estatususuarionombre = "";
         gxTv_SdtUsuario_Mb_epr_cod = "";
         gxTv_SdtUsuario_Mode = "";
         gxTv_SdtUsuario_Usuarionombre_Z = "";
         gxTv_SdtUsuario_Usuarioapellidopat_Z = "";
         gxTv_SdtUsuario_Usuarioapellidomat_Z = "";
         gxTv_SdtUsuario_Usuariousername_Z = "";
         gxTv_SdtUsuario_Usuariopassword_Z = "";
         gxTv_SdtUsuario_Usuariokey_Z = "";
      }

      /// <summary>
      /// The handler is made on first use and reads this SDT (SetSDT with 0), so the values set
      /// before and their dirty marks are kept; an empty mode becomes INS.
      /// </summary>
      public override IGxSilentTrn getTransaction( )
      {
         // Runs on the first call only. After that, trn holds the handler, so Load and later calls
         // share it.
         if ( trn == null )
         {
            usuario_bc obj ;
            obj = new usuario_bc(context);
            obj.initialize();
            SetTransaction(obj);
            obj.SetSDT(this, 0);
         }
         return trn ;
      }

      public void Load( short AV15UsuarioId )
      {
         // The short id is boxed into a one-element key array. getTransaction runs first, so a
         // fresh SDT gets its handler here.
         getTransaction().LoadKey(new Object[] {AV15UsuarioId});
      }

      /// <summary>
      /// Copies the members the given SDT has set. The key is left as it is.
      /// </summary>
      public void UpdateDirties( SdtUsuario sdt )
      {
         // Each tested name must match, letter for letter, the string the matching setter passes
         // to SetDirty. Besides the key, Estatususuarionombre, Mb_epr_cod, Mode and every _Z
         // member are never copied. Example: if sdt had only gxTpr_Rolid = 5 set, only the last
         // test passes, Rolid becomes 5 here, and Rolid is marked dirty on this object too.
         if ( sdt.IsDirty("Usuarionombre") )
            gxTpr_Usuarionombre = sdt.gxTpr_Usuarionombre;
         if ( sdt.IsDirty("Usuarioapellidopat") )
            gxTpr_Usuarioapellidopat = sdt.gxTpr_Usuarioapellidopat;
         if ( sdt.IsDirty("Usuarioapellidomat") )
            gxTpr_Usuarioapellidomat = sdt.gxTpr_Usuarioapellidomat;
         if ( sdt.IsDirty("Usuariousername") )
            gxTpr_Usuariousername = sdt.gxTpr_Usuariousername;
         if ( sdt.IsDirty("Usuariopassword") )
            gxTpr_Usuariopassword = sdt.gxTpr_Usuariopassword;
         if ( sdt.IsDirty("Usuariokey") )
            gxTpr_Usuariokey = sdt.gxTpr_Usuariokey;
         if ( sdt.IsDirty("Usuariofecha") )
            gxTpr_Usuariofecha = sdt.gxTpr_Usuariofecha;
         if ( sdt.IsDirty("Usuariofecultmod") )
            gxTpr_Usuariofecultmod = sdt.gxTpr_Usuariofecultmod;
         if ( sdt.IsDirty("Ultimointento") )
            gxTpr_Ultimointento = sdt.gxTpr_Ultimointento;
         if ( sdt.IsDirty("Usuariofallidos") )
            gxTpr_Usuariofallidos = sdt.gxTpr_Usuariofallidos;
         if ( sdt.IsDirty("Estatususuarioid") )
            gxTpr_Estatususuarioid = sdt.gxTpr_Estatususuarioid;
         if ( sdt.IsDirty("Rolid") )
            gxTpr_Rolid = sdt.gxTpr_Rolid;
      }

      public short gxTpr_Usuarioid
      {
         get { return gxTv_SdtUsuario_Usuarioid ; }
         // Setting the id marks Usuarioid dirty, but UpdateDirties has no test for that name, so
         // an id set on a source SDT is not merged.
         set { gxTv_SdtUsuario_Usuarioid = value; SetDirty("Usuarioid"); }
      }

      public string gxTpr_Usuarionombre
      {
         get { return gxTv_SdtUsuario_Usuarionombre ; }
         set { gxTv_SdtUsuario_Usuarionombre = value; SetDirty("Usuarionombre"); }
      }

      public string gxTpr_Usuarioapellidopat
      {
         get { return gxTv_SdtUsuario_Usuarioapellidopat ; }
         set { gxTv_SdtUsuario_Usuarioapellidopat = value; SetDirty("Usuarioapellidopat"); }
      }

      public string gxTpr_Usuarioapellidomat
      {
         get { return gxTv_SdtUsuario_Usuarioapellidomat ; }
         set { gxTv_SdtUsuario_Usuarioapellidomat = value; SetDirty("Usuarioapellidomat"); }
      }

      public string gxTpr_Usuariousername
      {
         get { return gxTv_SdtUsuario_Usuariousername ; }
         set { gxTv_SdtUsuario_Usuariousername = value; SetDirty("Usuariousername"); }
      }

      public string gxTpr_Usuariopassword
      {
         get { return gxTv_SdtUsuario_Usuariopassword ; }
         set { gxTv_SdtUsuario_Usuariopassword = value; SetDirty("Usuariopassword"); }
      }

      public string gxTpr_Usuariokey
      {
         get { return gxTv_SdtUsuario_Usuariokey ; }
         set { gxTv_SdtUsuario_Usuariokey = value; SetDirty("Usuariokey"); }
      }

      /// <summary>
      /// The three dates are copied as whole DateTime values, time of day included, and read
      /// DateTime.MinValue until set.
      /// </summary>
      public DateTime gxTpr_Usuariofecha
      {
         get { return gxTv_SdtUsuario_Usuariofecha ; }
         set { gxTv_SdtUsuario_Usuariofecha = value; SetDirty("Usuariofecha"); }
      }

      public DateTime gxTpr_Usuariofecultmod
      {
         get { return gxTv_SdtUsuario_Usuariofecultmod ; }
         set { gxTv_SdtUsuario_Usuariofecultmod = value; SetDirty("Usuariofecultmod"); }
      }

      public DateTime gxTpr_Ultimointento
      {
         get { return gxTv_SdtUsuario_Ultimointento ; }
         set { gxTv_SdtUsuario_Ultimointento = value; SetDirty("Ultimointento"); }
      }

      /// <summary>
      /// The failed-attempt count is a short, so it holds at most 32767.
      /// </summary>
      public short gxTpr_Usuariofallidos
      {
         get { return gxTv_SdtUsuario_Usuariofallidos ; }
         set { gxTv_SdtUsuario_Usuariofallidos = value; SetDirty("Usuariofallidos"); }
      }

      public short gxTpr_Estatususuarioid
      {
         get { return gxTv_SdtUsuario_Estatususuarioid ; }
         set { gxTv_SdtUsuario_Estatususuarioid = value; SetDirty("Estatususuarioid"); }
      }

      public string gxTpr_Estatususuarionombre
      {
         get { return gxTv_SdtUsuario_Estatususuarionombre ; }
         // This member is marked dirty like the others, yet UpdateDirties does not copy it. The
         // same holds for Mb_epr_cod and Mode below.
         set { gxTv_SdtUsuario_Estatususuarionombre = value; SetDirty("Estatususuarionombre"); }
      }

      public long gxTpr_Rolid
      {
         get { return gxTv_SdtUsuario_Rolid ; }
         // Rolid is a long, unlike the short user and status ids, and its _Z counterpart is a long
         // as well.
         set { gxTv_SdtUsuario_Rolid = value; SetDirty("Rolid"); }
      }

      public string gxTpr_Mb_epr_cod
      {
         get { return gxTv_SdtUsuario_Mb_epr_cod ; }
         set { gxTv_SdtUsuario_Mb_epr_cod = value; SetDirty("Mb_epr_cod"); }
      }

      public string gxTpr_Mode
      {
         get { return gxTv_SdtUsuario_Mode ; }
         // Unlike SdtSesion, Mode is marked dirty here.
         set { gxTv_SdtUsuario_Mode = value; SetDirty("Mode"); }
      }

      public short gxTpr_Usuarioid_Z
      {
         get { return gxTv_SdtUsuario_Usuarioid_Z ; }
         // Each _Z setter passes a name ending in _Z, distinct from the main member's name. So
         // setting gxTpr_Rolid_Z never makes IsDirty("Rolid") true, and UpdateDirties ignores it.
         set { gxTv_SdtUsuario_Usuarioid_Z = value; SetDirty("Usuarioid_Z"); }
      }

      public string gxTpr_Usuarionombre_Z
      {
         get { return gxTv_SdtUsuario_Usuarionombre_Z ; }
         set { gxTv_SdtUsuario_Usuarionombre_Z = value; SetDirty("Usuarionombre_Z"); }
      }

      public string gxTpr_Usuarioapellidopat_Z
      {
         get { return gxTv_SdtUsuario_Usuarioapellidopat_Z ; }
         set { gxTv_SdtUsuario_Usuarioapellidopat_Z = value; SetDirty("Usuarioapellidopat_Z"); }
      }

      public string gxTpr_Usuarioapellidomat_Z
      {
         get { return gxTv_SdtUsuario_Usuarioapellidomat_Z ; }
         set { gxTv_SdtUsuario_Usuarioapellidomat_Z = value; SetDirty("Usuarioapellidomat_Z"); }
      }

      public string gxTpr_Usuariousername_Z
      {
         get { return gxTv_SdtUsuario_Usuariousername_Z ; }
         set { gxTv_SdtUsuario_Usuariousername_Z = value; SetDirty("Usuariousername_Z"); }
      }

      public string gxTpr_Usuariopassword_Z
      {
         get { return gxTv_SdtUsuario_Usuariopassword_Z ; }
         set { gxTv_SdtUsuario_Usuariopassword_Z = value; SetDirty("Usuariopassword_Z"); }
      }

      public string gxTpr_Usuariokey_Z
      {
         get { return gxTv_SdtUsuario_Usuariokey_Z ; }
         set { gxTv_SdtUsuario_Usuariokey_Z = value; SetDirty("Usuariokey_Z"); }
      }

      /// <summary>
      /// The date _Z members get no constructor assignment, so they read DateTime.MinValue until
      /// set.
      /// </summary>
      public DateTime gxTpr_Usuariofecha_Z
      {
         get { return gxTv_SdtUsuario_Usuariofecha_Z ; }
         set { gxTv_SdtUsuario_Usuariofecha_Z = value; SetDirty("Usuariofecha_Z"); }
      }

      public DateTime gxTpr_Usuariofecultmod_Z
      {
         get { return gxTv_SdtUsuario_Usuariofecultmod_Z ; }
         set { gxTv_SdtUsuario_Usuariofecultmod_Z = value; SetDirty("Usuariofecultmod_Z"); }
      }

      public DateTime gxTpr_Ultimointento_Z
      {
         get { return gxTv_SdtUsuario_Ultimointento_Z ; }
         set { gxTv_SdtUsuario_Ultimointento_Z = value; SetDirty("Ultimointento_Z"); }
      }

      public short gxTpr_Usuariofallidos_Z
      {
         get { return gxTv_SdtUsuario_Usuariofallidos_Z ; }
         set { gxTv_SdtUsuario_Usuariofallidos_Z = value; SetDirty("Usuariofallidos_Z"); }
      }

      public short gxTpr_Estatususuarioid_Z
      {
         get { return gxTv_SdtUsuario_Estatususuarioid_Z ; }
         set { gxTv_SdtUsuario_Estatususuarioid_Z = value; SetDirty("Estatususuarioid_Z"); }
      }

      public long gxTpr_Rolid_Z
      {
         get { return gxTv_SdtUsuario_Rolid_Z ; }
         set { gxTv_SdtUsuario_Rolid_Z = value; SetDirty("Rolid_Z"); }
      }

      /// <summary>
      /// Backing fields. Writing them directly bypasses SetDirty, which is how the constructor
      /// leaves the object clean.
      /// </summary>
      private short gxTv_SdtUsuario_Usuarioid ;
      private string gxTv_SdtUsuario_Usuarionombre ;
      private string gxTv_SdtUsuario_Usuarioapellidopat ;
      private string gxTv_SdtUsuario_Usuarioapellidomat ;
      private string gxTv_SdtUsuario_Usuariousername ;
      private string gxTv_SdtUsuario_Usuariopassword ;
      private string gxTv_SdtUsuario_Usuariokey ;
      private DateTime gxTv_SdtUsuario_Usuariofecha ;
      private DateTime gxTv_SdtUsuario_Usuariofecultmod ;
      private DateTime gxTv_SdtUsuario_Ultimointento ;
      private short gxTv_SdtUsuario_Usuariofallidos ;
      private short gxTv_SdtUsuario_Estatususuarioid ;
      private string gxTv_SdtUsuario_Estatususuarionombre ;
      private long gxTv_SdtUsuario_Rolid ;
      private string gxTv_SdtUsuario_Mb_epr_cod ;
      private string gxTv_SdtUsuario_Mode ;
      private short gxTv_SdtUsuario_Usuarioid_Z ;
      private string gxTv_SdtUsuario_Usuarionombre_Z ;
      private string gxTv_SdtUsuario_Usuarioapellidopat_Z ;
      private string gxTv_SdtUsuario_Usuarioapellidomat_Z ;
      private string gxTv_SdtUsuario_Usuariousername_Z ;
      private string gxTv_SdtUsuario_Usuariopassword_Z ;
      private string gxTv_SdtUsuario_Usuariokey_Z ;
      private DateTime gxTv_SdtUsuario_Usuariofecha_Z ;
      private DateTime gxTv_SdtUsuario_Usuariofecultmod_Z ;
      private DateTime gxTv_SdtUsuario_Ultimointento_Z ;
      private short gxTv_SdtUsuario_Usuariofallidos_Z ;
      private short gxTv_SdtUsuario_Estatususuarioid_Z ;
      private long gxTv_SdtUsuario_Rolid_Z ;
   }

}
