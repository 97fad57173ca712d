/*
 * A settable key/value pair for data contract use that, inside this namespace, hides the framework
 * struct of the same name. KnownType lets QueryBase, Relationship and EntityCollection values be
 * serialized through the value member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PurchaseOrder.CrmService
{
    [KnownType(typeof(QueryBase))]
    [KnownType(typeof(Relationship))]
    [KnownType(typeof(EntityCollection))]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/System.Collections.Generic")]
    public sealed class KeyValuePair<TKey, TValue>
    {
        TKey key;
        TValue value;

        [DataMember(Name = "key")]
        public TKey Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        [DataMember(Name = "value")]
        public TValue Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}
