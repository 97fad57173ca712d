// Stand-in for the Dynamics CRM 2011 organization service, which no machine here has. It listens on a free port of
// 127.0.0.1 at /XRMServices/2011/Organization.svc/web and answers the SOAP 1.1 messages that OrganizationServiceClient
// sends: Create, Retrieve, Update, RetrieveMultiple (Equal conditions) and Execute(RetrieveEntity). Records live in
// memory; the host seeds and reads them through the same methods. Any other message gets a SOAP fault.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using PurchaseOrder.CrmService;

namespace CrmServer
{
    public sealed class OrganizationService : IDisposable
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServicesNamespace = "http://schemas.microsoft.com/xrm/2011/Contracts/Services";
        private const string ServicePath = "/XRMServices/2011/Organization.svc/web";

        private readonly HttpListener listener = new HttpListener();
        private readonly List<Entity> records = new List<Entity>();
        private readonly Dictionary<string, int> objectTypeCodes = new Dictionary<string, int>();

        public OrganizationService()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            Task.Run(Listen);
        }

        // The server's address, as the page's Xrm.Page.context.getClientUrl gives it.
        public string Url { get; private set; }

        public Guid Create(Entity entity)
        {
            lock (records)
            {
                if (entity.Id == Guid.Empty)
                {
                    entity.Id = Guid.NewGuid();
                }
                records.Add(entity);
                return entity.Id;
            }
        }

        public Entity Retrieve(string entityName, Guid id, ColumnSet columnSet)
        {
            lock (records)
            {
                return Copy(Find(entityName, id), columnSet);
            }
        }

        public void Update(Entity entity)
        {
            lock (records)
            {
                Entity stored = Find(entity.LogicalName, entity.Id);
                foreach (PurchaseOrder.CrmService.KeyValuePair<string, object> attribute in entity.Attributes)
                {
                    stored[attribute.Key] = attribute.Value;
                }
            }
        }

        public EntityCollection RetrieveMultiple(QueryBase query)
        {
            QueryExpression expression = (QueryExpression)query;
            IEnumerable<ConditionExpression> conditions = expression.Criteria != null ? expression.Criteria.Conditions : Enumerable.Empty<ConditionExpression>();
            // Only the top-level conditions are checked; the criteria's FilterOperator, nested
            // filters, link entities and orders are ignored, all of which the CRM service applies.
            if (conditions.Any(c => c.Operator != ConditionOperator.Equal))
            {
                throw new NotSupportedException("Only Equal conditions are supported.");
            }
            lock (records)
            {
                return new EntityCollection
                {
                    Entities = new ObservableCollection<Entity>(records
                        .Where(r => r.LogicalName == expression.EntityName && conditions.All(c => Meets(r, c)))
                        .Select(r => Copy(r, expression.ColumnSet)))
                };
            }
        }

        public OrganizationResponse Execute(OrganizationRequest request)
        {
            // The returned metadata holds only LogicalName and a made-up ObjectTypeCode, given
            // even for names with no records, where the CRM service fills in the full metadata and
            // rejects unknown entities.
            if (request.RequestName != "RetrieveEntity")
            {
                throw new NotSupportedException("The request " + request.RequestName + " is not supported.");
            }
            string logicalName = (string)request.Parameters.GetItem("LogicalName");
            return new OrganizationResponse
            {
                Results = new ParameterCollection
                {
                    new PurchaseOrder.CrmService.KeyValuePair<string, object>
                    {
                        Key = "EntityMetadata",
                        Value = new EntityMetadata { LogicalName = logicalName, ObjectTypeCode = ObjectTypeCode(logicalName) }
                    }
                }
            };
        }

        // Each entity name gets its own code from 10000 up, the first time it is asked for.
        public int ObjectTypeCode(string logicalName)
        {
            lock (objectTypeCodes)
            {
                int code;
                if (!objectTypeCodes.TryGetValue(logicalName, out code))
                {
                    code = 10000 + objectTypeCodes.Count;
                    objectTypeCodes.Add(logicalName, code);
                }
                return code;
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private Entity Find(string entityName, Guid id)
        {
            Entity stored = records.FirstOrDefault(r => r.LogicalName == entityName && r.Id == id);
            if (stored == null)
            {
                // Answer turns this into a plain s:Client fault with only a faultstring, whereas
                // the CRM service sends a fault carrying OrganizationServiceFault detail.
                throw new KeyNotFoundException(entityName + " With Id = " + id + " Does Not Exist");
            }
            return stored;
        }

        // Without AllColumns the copy carries no attributes.
        private static Entity Copy(Entity stored, ColumnSet columnSet)
        {
            Entity copy = new Entity { Id = stored.Id, LogicalName = stored.LogicalName };
            // A column set that names columns gives no attributes here, while the CRM service
            // returns the named ones.
            if (columnSet != null && columnSet.AllColumns)
            {
                foreach (PurchaseOrder.CrmService.KeyValuePair<string, object> attribute in stored.Attributes)
                {
                    copy[attribute.Key] = attribute.Value;
                }
            }
            return copy;
        }

        // A lookup or money attribute is compared by its id or amount.
        private static bool Meets(Entity record, ConditionExpression condition)
        {
            object value;
            return record.Attributes.TryGetValue(condition.AttributeName, out value) &&
                   Equals(Plain(value), Plain(condition.Values[0]));
        }

        private static object Plain(object value)
        {
            EntityReference reference = value as EntityReference;
            Money money = value as Money;
            return reference != null ? reference.Id : money != null ? (object)money.Value : value;
        }

        private async Task Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            using (XmlWriter writer = XmlWriter.Create(context.Response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                context.Response.ContentType = "text/xml; charset=utf-8";
                try
                {
                    if (context.Request.Url.AbsolutePath != ServicePath)
                    {
                        throw new InvalidOperationException("No service at " + context.Request.Url.AbsolutePath);
                    }
                    XmlReader reader = XmlReader.Create(context.Request.InputStream);
                    reader.ReadToFollowing("Body", SoapNamespace);
                    reader.ReadStartElement();
                    reader.MoveToContent();
                    string operation = reader.LocalName;
                    reader.ReadStartElement(operation, ServicesNamespace);
                    (Type type, object value) result = Dispatch(operation, reader);
                    WriteStart(writer);
                    writer.WriteStartElement(operation + "Response", ServicesNamespace);
                    if (result.type != null)
                    {
                        new DataContractSerializer(result.type, operation + "Result", ServicesNamespace).WriteObject(writer, result.value);
                    }
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 500;
                    WriteStart(writer);
                    writer.WriteStartElement("s", "Fault", SoapNamespace);
                    writer.WriteElementString("faultcode", "s:Client");
                    writer.WriteElementString("faultstring", ex.Message);
                }
                writer.WriteEndDocument();
            }
            context.Response.Close();
        }

        private (Type, object) Dispatch(string operation, XmlReader reader)
        {
            switch (operation)
            {
                case "Create":
                    return (typeof(Guid), Create(Read<Entity>(reader, "entity")));
                case "Retrieve":
                    return (typeof(Entity), Retrieve(Read<string>(reader, "entityName"), Read<Guid>(reader, "id"), Read<ColumnSet>(reader, "columnSet")));
                case "Update":
                    Update(Read<Entity>(reader, "entity"));
                    return (null, null);
                case "RetrieveMultiple":
                    return (typeof(EntityCollection), RetrieveMultiple(Read<QueryBase>(reader, "query")));
                case "Execute":
                    return (typeof(OrganizationResponse), Execute(Read<OrganizationRequest>(reader, "request")));
                default:
                    throw new NotSupportedException("The message " + operation + " is not supported.");
            }
        }

        private static T Read<T>(XmlReader reader, string name)
        {
            reader.MoveToContent();
            return (T)new DataContractSerializer(typeof(T), name, ServicesNamespace).ReadObject(reader);
        }

        private static void WriteStart(XmlWriter writer)
        {
            writer.WriteStartElement("s", "Envelope", SoapNamespace);
            writer.WriteStartElement("s", "Body", SoapNamespace);
        }
    }
}
