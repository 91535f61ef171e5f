// The image service's SOAP proxy, in the form the proxy generator writes it, with the one
// operation the client calls. Its address comes from the exe's config file.
namespace SyroRex.huaerimg {
    using System.Web.Services;
    using System.Web.Services.Protocols;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public class Service : SoapHttpClientProtocol {

        public Service() {
            this.Url = global::SyroRex.Properties.Settings.Default.SyroRex_huaerimg_Service;
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/FileUploadImage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string FileUploadImage([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] fs, string path) {
            object[] results = this.Invoke("FileUploadImage", new object[] {
                        fs,
                        path});
            return ((string)(results[0]));
        }
    }
}
