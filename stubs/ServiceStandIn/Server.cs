// Stand-in for the web service that PrintBarcode.BrisaVel.Service calls (the real SOAP server can't be had):
// a SOAP 1.1 document/literal server on HttpListener, bound to loopback. It reads the operation from the body's
// first element, each parameter by name and the MySoapHeader header with XmlSerializer, calls the StandInService
// method of that name and answers <XResponse><XResult>...</XResult></XResponse> with XmlSerializer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using PrintBarcode.BrisaVel;

namespace ServiceStandIn
{
    /// <summary>
    /// Serves http://127.0.0.1:PORT/Service.asmx from Start(port) until the process ends; the data is seeded
    /// from SeedData.xml beside this assembly on every Start and kept in memory.
    /// </summary>
    public class Server
    {
        private const string Ns = "http://tempuri.org/";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
        private HttpListener listener;
        private StandInService service;

        public void Start(int port)
        {
            // Beside this assembly; where it runs shadow-copied (test runners), beside its original file.
            string seed = Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location), "SeedData.xml");
            if (!File.Exists(seed))
            {
                seed = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Server).Assembly.CodeBase).LocalPath), "SeedData.xml");
            }
            service = new StandInService(seed);
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        private void Loop()
        {
            // Requests are read and answered one at a time on this single background thread, so a
            // slow call holds up every request after it. ASP.NET serves requests in parallel.
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // the listener is closed
                }
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            if (context.Request.HttpMethod != "POST" || !context.Request.Url.AbsolutePath.Equals("/Service.asmx", StringComparison.OrdinalIgnoreCase))
            {
                context.Response.StatusCode = 404;
                return;
            }
            var doc = new XmlDocument();
            doc.Load(context.Request.InputStream);
            var nsm = new XmlNamespaceManager(doc.NameTable);
            nsm.AddNamespace("s", SoapNs);
            var header = (XmlElement)doc.SelectSingleNode("/s:Envelope/s:Header/*[local-name()='MySoapHeader']", nsm);
            // The operation is taken from the first element of the SOAP body, and the SOAPAction
            // HTTP header is never read. An ASP.NET web service, by contrast, picks the method
            // from SOAPAction by default.
            var call = (XmlElement)doc.SelectSingleNode("/s:Envelope/s:Body/*", nsm);
            MethodInfo method = call == null ? null : typeof(StandInService).GetMethod(call.LocalName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method == null)
            {
                Answer(context, 500, w => Fault(w, "soap:Client", "Unknown operation " + (call == null ? "" : call.LocalName)));
                return;
            }
            object result;
            try
            {
                service.Header = header == null ? null : (MySoapHeader)Read(typeof(MySoapHeader), header);
                var args = new List<object>();
                foreach (ParameterInfo p in method.GetParameters())
                {
                    XmlElement arg = null;
                    foreach (XmlNode n in call.ChildNodes)
                    {
                        if (n is XmlElement && n.LocalName == p.Name)
                        {
                            arg = (XmlElement)n;
                        }
                    }
                    args.Add(arg != null ? Read(p.ParameterType, arg) : (p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null));
                }
                result = method.Invoke(service, args.ToArray());
            }
            catch (Exception ex)
            {
                Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                Answer(context, 500, w => Fault(w, "soap:Server", inner.Message));
                return;
            }
            Answer(context, 200, w =>
            {
                w.WriteStartElement(method.Name + "Response", Ns);
                if (result != null)
                {
                    Serializer(method.ReturnType, method.Name + "Result").Serialize(w, result);
                }
                w.WriteEndElement();
            });
        }

        private static object Read(Type type, XmlElement element)
        {
            using (var reader = new XmlNodeReader(element))
            {
                return Serializer(type, element.LocalName).Deserialize(reader);
            }
        }

        private static XmlSerializer Serializer(Type type, string elementName)
        {
            string key = type.FullName + "|" + elementName;
            XmlSerializer serializer;
            if (!serializers.TryGetValue(key, out serializer))
            {
                serializer = new XmlSerializer(type, null, new Type[0], new XmlRootAttribute(elementName) { Namespace = Ns }, Ns);
                serializers[key] = serializer;
            }
            return serializer;
        }

        private static void Fault(XmlWriter w, string code, string message)
        {
            w.WriteStartElement("soap", "Fault", SoapNs);
            w.WriteElementString("faultcode", code);
            w.WriteElementString("faultstring", message);
            w.WriteEndElement();
        }

        private static void Answer(HttpListenerContext context, int status, Action<XmlWriter> writeBody)
        {
            var buffer = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(buffer, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNs);
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            byte[] bytes = buffer.ToArray();
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
