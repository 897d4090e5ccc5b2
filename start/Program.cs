/*
 * Starts a local server for the seguridad module. Main makes the SQLite database path absolute,
 * builds the file on first run from SQL scripts, then hosts the REST services and an ASP.NET page.
 * StartServices opens one WebServiceHost per service type, each using JsonBehavior so that
 * JsonFormatter reads requests and writes replies as JSON. StartWeb creates an ASP.NET application
 * domain holding a Host, and a background thread passes each HttpListener request to Host.Process
 * as plain strings and bytes, where a Worker replays it through HttpRuntime. Each start method
 * returns a Stopper whose Dispose closes what it opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Xml;
using Mono.Data.Sqlite;
using GeneXus.Programs.seguridad;

namespace Seguridad.Start
{
   // Serves the module's REST services and its Usuario page on 127.0.0.1.
   public class Program
   {
      public static void Main( string[] args )
      {
         // The path is made absolute and written back, so code reading SEGURIDAD_DB later in this
         // process sees the same file whatever its working directory.
         string db = Path.GetFullPath(Setting("SEGURIDAD_DB", "seguridad.db"));
         Environment.SetEnvironmentVariable("SEGURIDAD_DB", db);
         // Only a missing file triggers creation. An existing file is used as it is, even if
         // empty.
         if ( ! File.Exists(db) )
         {
            CreateDatabase(db);
         }
         // int.Parse throws on a non-numeric setting, which ends start-up.
         int port = int.Parse(Setting("SEGURIDAD_PORT", "8080"));
         int webPort = int.Parse(Setting("SEGURIDAD_WEB_PORT", "8081"));
         StartServices(port);
         StartWeb(webPort);
         Console.WriteLine("Services at http://127.0.0.1:" + port + "/rest/seguridad/  page at http://127.0.0.1:" + webPort + "/seguridad.usuario.aspx  (Enter or Ctrl+C stops)");
         // ReadLine returns null when standard input is closed or at its end. The process then
         // sleeps forever instead of exiting at once.
         if ( Console.ReadLine() == null )
         {
            Thread.Sleep(Timeout.Infinite);
         }
      }

      /// <summary>
      /// A variable that is set but empty is returned as it is. Only an unset one falls back to the
      /// default.
      /// </summary>
      static string Setting( string name, string defaultValue )
      {
         return Environment.GetEnvironmentVariable(name) ?? defaultValue;
      }

      // Makes the SQLite database at path from db/schema.sql and db/data.sql.
      public static void CreateDatabase( string path )
      {
         // The scripts are looked up in db beside the running assembly, not in the working
         // directory.
         string dir = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "db");
         using ( SqliteConnection con = new SqliteConnection("Data Source=" + path) )
         {
            con.Open();
            // schema.sql runs before data.sql, and each whole file is sent as one command.
            foreach ( string file in new string[] { "schema.sql", "data.sql" } )
            {
               using ( SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(dir, file)), con) )
               {
                  cmd.ExecuteNonQuery();
               }
            }
         }
      }

      // Hosts the five services at http://127.0.0.1:port/rest/seguridad/<name>/; Dispose stops them.
      public static IDisposable StartServices( int port )
      {
         Stopper stop = new Stopper();
         foreach ( Type t in new Type[] { typeof(evalidatoken_services), typeof(iregistro_services), typeof(uusuarios_services), typeof(dusuarios_services), typeof(dpermisos_services) } )
         {
            // Example: a contract whose first operation is named Foo is served under
            // /rest/seguridad/Foo/.
            string name = ContractDescription.GetContract(t).Operations[0].Name;
            WebServiceHost host = new WebServiceHost(t, new Uri("http://127.0.0.1:" + port + "/rest/seguridad/" + name + "/"));
            // The empty relative address puts the endpoint at the base URI itself.
            host.AddServiceEndpoint(t, new WebHttpBinding(), "").Behaviors.Add(new JsonBehavior());
            host.Open();
            // Every host's Close joins the Stopper's event, so one Dispose closes them all.
            stop.Stop += host.Close;
         }
         return stop;
      }

      // Serves the Usuario page at http://127.0.0.1:port/seguridad.usuario.aspx; Dispose stops it.
      public static IDisposable StartWeb( int port )
      {
         // The web application's domain loads its assemblies from bin/ beside web.config.
         string dir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
         Directory.CreateDirectory(Path.Combine(dir, "bin"));
         foreach ( string f in Directory.GetFiles(dir) )
         {
            string to = Path.Combine(dir, "bin", Path.GetFileName(f));
            // Only assemblies missing from bin or older there are copied, so a restart skips
            // unchanged files.
            if ( (f.EndsWith(".dll") || f.EndsWith(".exe")) && ( ! File.Exists(to) || File.GetLastWriteTimeUtc(to) < File.GetLastWriteTimeUtc(f) ) )
            {
               File.Copy(f, to, true);
            }
         }
         // Creates the application domain rooted at dir with virtual path / and returns a proxy to
         // the Host created inside it.
         Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", dir);
         HttpListener listener = new HttpListener();
         listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
         listener.Start();
         // One background thread serves requests one at a time. IsBackground lets the process exit
         // while the thread still waits.
         new Thread(() => {
            while ( listener.IsListening )
            {
               HttpListenerContext c;
               // GetContext throws once the listener is closed, and that ends the thread.
               try { c = listener.GetContext(); } catch ( Exception ) { return; }
               try
               {
                  Serve(host, c);
               }
               catch ( Exception e )
               {
                  // Any failure in Serve is logged and answered with status 500. The response is
                  // then closed on every path.
                  Console.Error.WriteLine(e);
                  c.Response.StatusCode = (int)HttpStatusCode.InternalServerError;
               }
               c.Response.Close();
            }
         }) { IsBackground = true }.Start();
         Stopper stop = new Stopper();
         stop.Stop += listener.Close;
         return stop;
      }

      static void Serve( Host host, HttpListenerContext c )
      {
         HttpListenerRequest q = c.Request;
         List<string> headers = new List<string>();
         // Headers are flattened as name, value, name, value, the layout that
         // Worker.GetUnknownRequestHeader walks in steps of two.
         foreach ( string k in q.Headers.AllKeys )
         {
            headers.Add(k);
            headers.Add(q.Headers[k]);
         }
         // The body is read in full up front. An unknown length comes as -1 and is clamped to 0,
         // so then no body is read.
         byte[] body = new BinaryReader(q.InputStream).ReadBytes((int)Math.Max(q.ContentLength64, 0));
         string[] replyHeaders;
         int status;
         // The path and query lose their leading / and ?, since the Worker takes them relative to
         // the application root.
         byte[] data = host.Process(q.HttpMethod, q.Url.AbsolutePath.TrimStart('/'), q.Url.Query.TrimStart('?'), headers.ToArray(), body, out status, out replyHeaders);
         c.Response.StatusCode = status;
         for ( int i = 0; i < replyHeaders.Length; i += 2 )
         {
            // Content-Length is skipped here and set below from the collected bytes instead.
            if ( replyHeaders[i] != "Content-Length" )
            {
               c.Response.Headers.Add(replyHeaders[i], replyHeaders[i + 1]);
            }
         }
         c.Response.ContentLength64 = data.Length;
         c.Response.OutputStream.Write(data, 0, data.Length);
      }
   }

   /// <summary>
   /// Collects close actions as handlers of Stop. Dispose runs them in the order they were added.
   /// </summary>
   public class Stopper : IDisposable
   {
      public event Action Stop;
      public void Dispose( )
      {
         Stop();
      }
   }

   // Lives in the web application's domain; takes and gives plain strings and bytes.
   public class Host : MarshalByRefObject
   {
      /// <summary>
      /// A null lease never expires, so the proxy used by StartWeb's thread stays valid for the
      /// life of the process.
      /// </summary>
      public override object InitializeLifetimeService( )
      {
         return null;
      }

      public byte[] Process( string verb, string page, string query, string[] headers, byte[] body, out int status, out string[] replyHeaders )
      {
         Worker w = new Worker(verb, page, query, headers, body);
         // The request may finish on another thread, so the call blocks until EndOfRequest sets
         // Done.
         HttpRuntime.ProcessRequest(w);
         w.Done.WaitOne();
         status = w.Status;
         replyHeaders = w.ReplyHeaders.ToArray();
         return w.Output.ToArray();
      }
   }

   public class Worker : SimpleWorkerRequest
   {
      string verb;
      string[] headers;
      byte[] body;
      /// <summary>
      /// Stays 200 unless ASP.NET sends a status.
      /// </summary>
      public int Status = 200;
      public List<string> ReplyHeaders = new List<string>();
      public MemoryStream Output = new MemoryStream();
      public ManualResetEvent Done = new ManualResetEvent(false);

      /// <summary>
      /// The base class's writer is discarded, because output is caught in Output through
      /// SendResponseFromMemory.
      /// </summary>
      public Worker( string verb, string page, string query, string[] headers, byte[] body ) : base(page, query, TextWriter.Null)
      {
         this.verb = verb;
         this.headers = headers;
         this.body = body;
      }

      public override string GetHttpVerbName( )
      {
         return verb;
      }

      public override string GetUnknownRequestHeader( string name )
      {
         // Example: for headers Host, a, Accept, b and the name accept, the result is b. Names
         // match without regard to case, and a missing header gives null.
         for ( int i = 0; i < headers.Length; i += 2 )
         {
            if ( string.Equals(headers[i], name, StringComparison.OrdinalIgnoreCase) )
            {
               return headers[i + 1];
            }
         }
         return null;
      }

      public override string GetKnownRequestHeader( int index )
      {
         // Known headers are resolved by their name through the same pair search.
         return GetUnknownRequestHeader(GetKnownRequestHeaderName(index));
      }

      public override byte[] GetPreloadedEntityBody( )
      {
         return body;
      }

      /// <summary>
      /// Because the whole body counts as preloaded, ASP.NET reads it only from
      /// GetPreloadedEntityBody.
      /// </summary>
      public override bool IsEntireEntityBodyIsPreloaded( )
      {
         return true;
      }

      public override void SendStatus( int code, string description )
      {
         Status = code;
      }

      public override void SendKnownResponseHeader( int index, string value )
      {
         SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
      }

      public override void SendUnknownResponseHeader( string name, string value )
      {
         // Stored as name, value pairs, which Serve reads in steps of two.
         ReplyHeaders.Add(name);
         ReplyHeaders.Add(value);
      }

      public override void SendResponseFromMemory( byte[] data, int length )
      {
         Output.Write(data, 0, length);
      }

      /// <summary>
      /// Signals Host.Process that the response is complete.
      /// </summary>
      public override void EndOfRequest( )
      {
         Done.Set();
      }
   }

   // Mono's own JSON formatter answers {} for out parameters and fails on a DataContract parameter:
   // these read the wrapped request's parts by name and write the out parts as one JSON object.
   // An exception that reaches Mono's fault writer ends the process: a request that cannot be read
   // is answered 400 {"error":message} instead.
   public class JsonBehavior : WebHttpBehavior, IErrorHandler
   {
      protected override IDispatchMessageFormatter GetRequestDispatchFormatter( OperationDescription op, ServiceEndpoint ep )
      {
         return new JsonFormatter(op);
      }

      /// <summary>
      /// Both directions use one JsonFormatter built for the operation.
      /// </summary>
      protected override IDispatchMessageFormatter GetReplyDispatchFormatter( OperationDescription op, ServiceEndpoint ep )
      {
         return new JsonFormatter(op);
      }

      protected override void AddServerErrorHandlers( ServiceEndpoint ep, EndpointDispatcher d )
      {
         // This behavior registers itself as an error handler on the endpoint's channel
         // dispatcher.
         d.ChannelDispatcher.ErrorHandlers.Add(this);
      }

      // Mono asks ProvideFault for the reply only when no handler says it handled the error.
      public bool HandleError( Exception e )
      {
         return false;
      }

      public void ProvideFault( Exception e, MessageVersion version, ref Message fault )
      {
         // Example: an exception with the message bad is answered with status 400 and
         // {"error":"bad"}.
         fault = JsonFormatter.Reply(version, HttpStatusCode.BadRequest, w => new DataContractJsonSerializer(typeof(string), "error").WriteObject(w, e.Message));
      }
   }

   public class JsonFormatter : IDispatchMessageFormatter
   {
      OperationDescription op;

      public JsonFormatter( OperationDescription op )
      {
         this.op = op;
      }

      public void DeserializeRequest( Message m, object[] p )
      {
         // The JSON body is read in the XML form used by JsonReaderWriterFactory: an element named
         // root holding one element per member.
         XmlDictionaryReader r = m.GetReaderAtBodyContents();
         r.ReadStartElement("root");
         while ( r.IsStartElement() )
         {
            MessagePartDescription part = null;
            // Example: the body {"token":"x"} fills the parameter whose part is named token.
            // Unknown members are skipped, and parameters without a member stay unset. If a name
            // repeats, the last value wins.
            foreach ( MessagePartDescription d in op.Messages[0].Body.Parts )
            {
               if ( d.Name == r.LocalName )
               {
                  part = d;
               }
            }
            if ( part == null )
            {
               r.Skip();
            }
            else
            {
               // Each member is read with the serializer for its part's declared type.
               p[part.Index] = new DataContractJsonSerializer(part.Type, part.Name).ReadObject(r, false);
            }
         }
      }

      // An error status set by GxRestService.WebException goes out with {"error":message}.
      public Message SerializeReply( MessageVersion version, object[] outs, object result )
      {
         OutgoingWebResponseContext o = WebOperationContext.Current.OutgoingResponse;
         // Any status of 400 or more set during the operation replaces the outputs with an error
         // object holding the status description.
         if ( o.StatusCode >= HttpStatusCode.BadRequest )
         {
            return Reply(version, o.StatusCode, w => new DataContractJsonSerializer(typeof(string), "error").WriteObject(w, o.StatusDescription));
         }
         return Reply(version, HttpStatusCode.OK, w => {
            // op.Messages[1] is the reply. Each of its body parts is written as a member named
            // after the part, taking its value from outs.
            foreach ( MessagePartDescription part in op.Messages[1].Body.Parts )
            {
               new DataContractJsonSerializer(part.Type, part.Name).WriteObject(w, outs[part.Index]);
            }
         });
      }

      public static Message Reply( MessageVersion version, HttpStatusCode code, Action<XmlDictionaryWriter> members )
      {
         // The JSON is built through the XML writer. The root element typed object becomes the
         // outer braces, and each element written by members becomes a property.
         MemoryStream s = new MemoryStream();
         XmlDictionaryWriter w = JsonReaderWriterFactory.CreateJsonWriter(s);
         w.WriteStartElement("root");
         w.WriteAttributeString("type", "object");
         members(w);
         w.WriteEndElement();
         w.Flush();
         // The written bytes are read back as the message body, and the Json body-format property
         // makes WCF send them as JSON.
         Message reply = Message.CreateMessage(version, null, JsonReaderWriterFactory.CreateJsonReader(s.ToArray(), XmlDictionaryReaderQuotas.Max));
         reply.Properties.Add(WebBodyFormatMessageProperty.Name, new WebBodyFormatMessageProperty(WebContentFormat.Json));
         HttpResponseMessageProperty http = new HttpResponseMessageProperty();
         http.StatusCode = code;
         // The description is the standard reason phrase for the code, for example Bad Request for
         // 400.
         http.StatusDescription = HttpWorkerRequest.GetStatusDescription((int)code);
         http.Headers[HttpResponseHeader.ContentType] = "application/json; charset=utf-8";
         reply.Properties.Add(HttpResponseMessageProperty.Name, http);
         return reply;
      }
   }
}
