// Stands in for the application's runtime library: text, number and date functions,
// collections, procedures, encryption, the HTTP response and mail.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      /// <summary>Compares as the database does: trailing blanks do not count.</summary>
      public static int StrCmp( string a, string b )
      {
         return string.CompareOrdinal((a ?? "").TrimEnd(' '), (b ?? "").TrimEnd(' '));
      }

      public static string Trim( string s )
      {
         return (s ?? "").Trim(' ');
      }

      public static string RTrim( string s )
      {
         return (s ?? "").TrimEnd(' ');
      }

      public static string Lower( string s )
      {
         return (s ?? "").ToLowerInvariant();
      }

      public static int Len( string s )
      {
         return (s ?? "").Length;
      }

      /// <summary>Counts from 0; a start or length past the text gives what is there.</summary>
      public static string Substring( string s, int start, int length )
      {
         s = s ?? "";
         if ( start < 0 || start >= s.Length || length <= 0 )
            return "";
         return s.Substring(start, Math.Min(length, s.Length - start));
      }

      public static string PadR( string s, int length, string fill )
      {
         s = s ?? "";
         while ( s.Length < length )
            s += fill;
         return s.Substring(0, length);
      }

      /// <summary>A number right-aligned in the given length, with the given decimals.</summary>
      public static string Str( decimal value, int length, int decimals )
      {
         return Math.Round(value, decimals).ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(length);
      }

      public static string LTrimStr( decimal value, int length, int decimals )
      {
         return Str(value, length, decimals).TrimStart(' ');
      }

      /// <summary>Puts the arguments in place of %1 to %9.</summary>
      public static string Format( string text, string a1, string a2, string a3, string a4, string a5, string a6, string a7, string a8, string a9 )
      {
         string[] args = { a1, a2, a3, a4, a5, a6, a7, a8, a9 };
         for ( int i = args.Length; i >= 1; i-- )
            text = text.Replace("%" + i, args[i - 1]);
         return text;
      }

      /// <summary>SQL's LIKE: % is any text; trailing blanks and padding % at the end do not count.</summary>
      public static bool Like( string text, string pattern, char escape )
      {
         // The escape argument is ignored and _ matches only itself here. SQL's LIKE treats _ as
         // any one character and applies the escape character.
         string expr = "^" + Regex.Escape(RTrim(pattern)).Replace("%", ".*") + "$";
         return Regex.IsMatch(RTrim(text), expr, RegexOptions.Singleline);
      }
   }

   public static class NumberUtil
   {
      /// <summary>The number a text starts with, 0 when it has none.</summary>
      public static decimal Val( string text, string point )
      {
         Match m = Regex.Match((text ?? "").Trim().Replace(point, "."), @"^[-+]?\d*(\.\d+)?");
         decimal value;
         return decimal.TryParse(m.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
      }
   }

   public static class DateTimeUtil
   {
      public static DateTime ServerNow( IGxContext context, IDataStoreProvider provider )
      {
         DateTime now = DateTime.Now;
         return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
      }

      public static DateTime ServerDate( IGxContext context, IDataStoreProvider provider )
      {
         return DateTime.Today;
      }

      /// <summary>The first time less the second, in seconds.</summary>
      public static long TDiff( DateTime first, DateTime second )
      {
         return (long)(first - second).TotalSeconds;
      }

      /// <summary>The date order of a format name (MDY 0, DMY 1, YMD 2); day first by default.</summary>
      public static int MapDateFormat( string format )
      {
         switch ( format )
         {
            case "MDY": return 0;
            case "YMD": return 2;
            default: return 1;
         }
      }
   }

   public static class GxRegex
   {
      public static bool IsMatch( string text, string pattern )
      {
         return Regex.IsMatch(text ?? "", pattern);
      }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e )
      {
         Console.Error.WriteLine(source + ": " + e);
      }
   }

   /// <summary>Positions count from 1; 0 is no position.</summary>
   public class GxSimpleCollection<T> : List<T>
   {
      public void Add( T item, int index )
      {
         if ( index <= 0 || index > Count )
            base.Add(item);
         else
            Insert(index - 1, item);
      }

      public new int IndexOf( T item )
      {
         return base.IndexOf(item) + 1;
      }
   }

   public class GXBaseCollection<T> : GxSimpleCollection<T>
   {
      public GXBaseCollection( IGxContext context, string type, string nameSpace )
      {
      }
   }
}

namespace GeneXus.Procedure
{
   using GeneXus.Encryption;

   public class GXProcedure
   {
      public IGxContext context ;
      public bool IsMain ;

      public virtual void initialize( )
      {
      }

      public virtual void cleanup( )
      {
      }

      public void exitApplication( )
      {
      }

      public string Encrypt64( string text, string key )
      {
         return Crypto.Encrypt64(text, key);
      }

      /// <summary>The worker runs with the culture of the thread that queued it.</summary>
      public static WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = Thread.CurrentThread.CurrentCulture;
         return state => { Thread.CurrentThread.CurrentCulture = culture; callback(state); };
      }
   }
}

namespace GeneXus.Encryption
{
   /// <summary>Keys are 32 hexadecimal digits (AES-128); texts are AES-encrypted and Base64-coded.</summary>
   public static class Crypto
   {
      static string serverKey ;

      public static string GetEncryptionKey( )
      {
         byte[] key = new byte[16];
         using ( RandomNumberGenerator rng = RandomNumberGenerator.Create() )
            rng.GetBytes(key);
         return BitConverter.ToString(key).Replace("-", "");
      }

      /// <summary>The server's key, made once a run.</summary>
      public static string GetServerKey( )
      {
         if ( serverKey == null )
            serverKey = GetEncryptionKey();
         return serverKey;
      }

      static Aes Cipher( string key )
      {
         Aes aes = Aes.Create();
         byte[] bytes = new byte[16];
         for ( int i = 0; i < 16; i++ )
            bytes[i] = Convert.ToByte(key.Substring(2 * i, 2), 16);
         aes.Key = bytes;
         aes.IV = new byte[16];
         return aes;
      }

      public static string Encrypt64( string text, string key )
      {
         using ( Aes aes = Cipher(key) )
         using ( ICryptoTransform t = aes.CreateEncryptor() )
         {
            byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
            return Convert.ToBase64String(t.TransformFinalBlock(plain, 0, plain.Length));
         }
      }

      /// <summary>A text that does not decrypt with the key gives an empty text.</summary>
      public static string Decrypt64( string text, string key )
      {
         try
         {
            using ( Aes aes = Cipher(key) )
            using ( ICryptoTransform t = aes.CreateDecryptor() )
            {
               byte[] data = Convert.FromBase64String(text ?? "");
               return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
         }
         catch ( Exception )
         {
            return "";
         }
      }
   }
}

namespace GeneXus.Http.Server
{
   /// <summary>The response of the call in progress: a web form's or a REST service's.</summary>
   public class GxHttpResponse
   {
      public GxHttpResponse( IGxContext context )
      {
      }

      public void AppendHeader( string name, string value )
      {
         if ( System.ServiceModel.Web.WebOperationContext.Current != null )
            System.ServiceModel.Web.WebOperationContext.Current.OutgoingResponse.Headers[name] = value;
         else if ( System.Web.HttpContext.Current != null )
            System.Web.HttpContext.Current.Response.AppendHeader(name, value);
      }
   }
}

namespace GeneXus.Mail
{
   public class GXMailRecipient
   {
      public string Name ;
      public string Address ;
   }

   public class GXMailRecipientCollection : List<GXMailRecipient>
   {
      public void New( string name, string address )
      {
         Add(new GXMailRecipient { Name = name, Address = address });
      }
   }

   public class GXMailMessage
   {
      public GXMailRecipientCollection To = new GXMailRecipientCollection();
      public string Subject = "";
      public string HTMLText = "";
   }

   /// <summary>Sends through System.Net.Mail; a failure sets ErrCode and ErrDescription.</summary>
   public class GXSMTPSession
   {
      public GXSMTPSession( string path )
      {
      }

      public string Host = "";
      public int Port = 25;
      public GXMailRecipient Sender = new GXMailRecipient();
      public string UserName = "";
      public string Password = "";
      public int Secure ;
      public int Authentication ;
      public short ErrCode ;
      public string ErrDescription = "";

      System.Net.Mail.SmtpClient client ;

      public void Login( )
      {
         ErrCode = 0;
         ErrDescription = "";
         client = new System.Net.Mail.SmtpClient(Host, Port);
         client.EnableSsl = Secure != 0;
         if ( Authentication != 0 )
            client.Credentials = new System.Net.NetworkCredential(UserName, Password);
      }

      public void Send( GXMailMessage message )
      {
         try
         {
            using ( System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage() )
            {
               mail.From = new System.Net.Mail.MailAddress(Sender.Address, Sender.Name);
               foreach ( GXMailRecipient to in message.To )
                  mail.To.Add(new System.Net.Mail.MailAddress(to.Address, to.Name));
               mail.Subject = message.Subject;
               mail.Body = message.HTMLText;
               mail.IsBodyHtml = true;
               client.Send(mail);
            }
         }
         catch ( Exception e )
         {
            ErrCode = 1;
            ErrDescription = e.Message;
         }
      }

      public void Logout( )
      {
         if ( client != null )
            client.Dispose();
         client = null;
      }
   }
}
