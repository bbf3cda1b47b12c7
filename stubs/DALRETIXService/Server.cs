// Stand-in for the company's inventory web service (DALRETIXService, dgapiservice.asmx), which
// can't be had here. It serves the SOAP operations the handheld client calls on 127.0.0.1,
// computing every answer from the sample data file and from the calls made before.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace DALRETIXStandIn
{
    /// <summary>
    /// SOAP 1.1 document/literal wrapped endpoint at /RAP/dgapiservice.asmx. Each request element
    /// names a public method of Operations; its children are read as that method's parameters and
    /// the answer is written as the method's result followed by its ref parameters.
    /// </summary>
    public class Server : IDisposable
    {
        public const string ServiceNamespace = "http://fenrara.com/WebServices/DALRETIXService";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServicePath = "/RAP/dgapiservice.asmx";

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, XmlSerializer[]> _serializers = new Dictionary<string, XmlSerializer[]>();
        private Thread _thread;

        public readonly Operations Operations;

        public Server(int port, string dataFile)
        {
            Operations = new Operations(SampleData.Load(dataFile));
            // The client may name the host either way; both reach the same loopback address.
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Prefixes.Add("http://localhost:" + port + "/");
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Listen);
            _thread.IsBackground = true;
            _thread.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        /// <summary>
        /// Requests are served one at a time, so the operations never run concurrently.
        /// </summary>
        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return; // listener closed
                }
                try
                {
                    Serve(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("request failed: " + ex.Message);
                    context.Response.Abort();
                }
            }
        }

        private void Serve(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            // Any other page is 404, which the client takes as "try the next address".
            if (context.Request.HttpMethod != "POST" || !string.Equals(context.Request.Url.AbsolutePath, ServicePath, StringComparison.OrdinalIgnoreCase))
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }

            MemoryStream answer = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(answer, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                try
                {
                    Invoke(XmlReader.Create(context.Request.InputStream), writer);
                    response.StatusCode = 200;
                }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException)
                        ex = ex.InnerException;
                    Console.WriteLine("  fault: " + ex.Message);
                    writer.WriteStartElement("soap", "Fault", SoapNamespace);
                    writer.WriteElementString("faultcode", "soap:Server");
                    writer.WriteElementString("faultstring", ex.Message);
                    // A fault with a detail element comes from the body, not from a header.
                    writer.WriteElementString("detail", "");
                    writer.WriteEndElement();
                    response.StatusCode = 500;
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = answer.Length;
            response.OutputStream.Write(answer.GetBuffer(), 0, (int)answer.Length);
            response.Close();
        }

        private void Invoke(XmlReader reader, XmlWriter writer)
        {
            reader.ReadToFollowing("Body", SoapNamespace);
            reader.Read();
            reader.MoveToContent();
            string operation = reader.LocalName;

            MethodInfo method = typeof(Operations).GetMethod(operation);
            if (method == null || method.DeclaringType != typeof(Operations))
                throw new InvalidOperationException("The operation " + operation + " is not served by this stand-in.");
            Console.WriteLine(DateTime.Now.ToString("T") + " " + operation);

            XmlSerializer[] serializers = GetSerializers(method);
            object[] values = (object[])serializers[0].Deserialize(reader);
            object result = method.Invoke(Operations, values);

            // The answer holds the result, then each ref parameter under its own name.
            List<object> answer = new List<object>();
            if (method.ReturnType != typeof(void))
                answer.Add(result);
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].ParameterType.IsByRef)
                    answer.Add(values[i]);
            }
            serializers[1].Serialize(writer, answer.ToArray());
        }

        /// <summary>
        /// The request and response wrappers, built from the method's parameters the same way the
        /// client's proxy builds them from its own.
        /// </summary>
        private XmlSerializer[] GetSerializers(MethodInfo method)
        {
            XmlSerializer[] serializers;
            if (_serializers.TryGetValue(method.Name, out serializers))
                return serializers;

            List<XmlReflectionMember> request = new List<XmlReflectionMember>();
            List<XmlReflectionMember> response = new List<XmlReflectionMember>();
            if (method.ReturnType != typeof(void))
                response.Add(Member(method.Name + "Result", method.ReturnType));
            foreach (ParameterInfo parameter in method.GetParameters())
            {
                Type type = parameter.ParameterType;
                if (type.IsByRef)
                {
                    type = type.GetElementType();
                    response.Add(Member(parameter.Name, type));
                }
                request.Add(Member(parameter.Name, type));
            }

            XmlReflectionImporter importer = new XmlReflectionImporter();
            XmlMapping[] mappings = new XmlMapping[] {
                importer.ImportMembersMapping(method.Name, ServiceNamespace, request.ToArray(), true),
                importer.ImportMembersMapping(method.Name + "Response", ServiceNamespace, response.ToArray(), true) };
            serializers = XmlSerializer.FromMappings(mappings);
            _serializers[method.Name] = serializers;
            return serializers;
        }

        private static XmlReflectionMember Member(string name, Type type)
        {
            XmlReflectionMember member = new XmlReflectionMember();
            member.MemberName = name;
            member.MemberType = type;
            return member;
        }
    }
}
