// The data types of the WebService's operations, with the members the client reads and writes.
namespace SyroRex.newsoft {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://tempuri.org/")]
    public partial class UserModel {
        /// <summary>
        /// With no XmlElement attribute, XmlSerializer reads and writes each property as an element
        /// of the same case-sensitive name in the type's tempuri.org namespace, so renaming a
        /// property breaks the match with the service.
        /// </summary>
        public int id { get; set; }
        public string username { get; set; }
        /// <summary>
        /// An int: an element absent from the XML leaves it at 0, and text that is not an integer
        /// makes deserialization fail.
        /// </summary>
        public int bean { get; set; }
        public string company_name { get; set; }
        public string true_name { get; set; }
        public string sex { get; set; }
        public string tel { get; set; }
        public string mobile { get; set; }
        public string qq { get; set; }
        public string email { get; set; }
        public string address { get; set; }
        public string keyword { get; set; }
        public string detail { get; set; }
    }

    [XmlType(Namespace="http://tempuri.org/")]
    public partial class article_class {
        public int id { get; set; }
        public string title { get; set; }
        public int uid { get; set; }
        public int isimgtrue { get; set; }
        public int istrue { get; set; }
        public int web_source { get; set; }
        public int website_cid { get; set; }
        public int website_uid { get; set; }
    }

    [XmlType(Namespace="http://tempuri.org/")]
    public partial class dt_usertype {
        public int id { get; set; }
        public string title { get; set; }
    }

    [XmlType(Namespace="http://tempuri.org/")]
    public partial class dt_article_content {
        public int id { get; set; }
        public int cid { get; set; }
        public int uid { get; set; }
        public string content { get; set; }
    }

    [XmlType(Namespace="http://tempuri.org/")]
    public partial class dt_channel_article {
        public string title { get; set; }
        public int kid { get; set; }
        public int cid { get; set; }
        public int datatype { get; set; }
        public int state { get; set; }
        public int uid { get; set; }
        public string area_name { get; set; }
        /// <summary>
        /// price, carriage_fee and supply_total are strings, so the service's text passes through
        /// without numeric parsing or rounding.
        /// </summary>
        public string price { get; set; }
        public string deadline_remark { get; set; }
        public string carriage_fee { get; set; }
        public string supply_total { get; set; }
    }

    [XmlType(Namespace="http://tempuri.org/")]
    public partial class OrderStatusModel {
        /// <summary>
        /// The only member of this type; any other element in the XML is ignored by XmlSerializer.
        /// </summary>
        public string order_no { get; set; }
    }

    [XmlType(Namespace="http://tempuri.org/")]
    public partial class Recharge_HDModel {
        public int mid { get; set; }
        public int beans { get; set; }
        /// <summary>
        /// amount and the other int fields take whole numbers only; a fractional value in the XML
        /// makes deserialization fail.
        /// </summary>
        public int amount { get; set; }
        public int pay_type { get; set; }
        public int vip_level { get; set; }
        public string vip_name { get; set; }
        public string user_name { get; set; }
        public string order_no { get; set; }
    }

    [XmlType(Namespace="http://tempuri.org/")]
    public partial class user_recharge {
        /// <summary>
        /// Both members are strings, read from the results of Recharge, VipOpen and VipUpgrade,
        /// whose args cast element 0 to this type.
        /// </summary>
        public string recharge_no { get; set; }
        public string body { get; set; }
    }
}
