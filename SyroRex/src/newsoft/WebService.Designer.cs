namespace SyroRex.newsoft {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceSoap", Namespace="http://tempuri.org/")]
    public class WebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback HelloWorldOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditZLOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTotalCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetContextCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateClassOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLogoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateHFLogo1OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateHFLogo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateHFLogo3OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWXOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetModelClassOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetModelKidOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateClassByIsImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateParamOperationCompleted;
        
        private System.Threading.SendOrPostCallback delParamOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateClassByIsVideoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTypeTopOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClassOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetContextOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUsersAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetContextByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddContextOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateContextOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOrderByOrderNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RechargeOperationCompleted;
        
        private System.Threading.SendOrPostCallback VipOpenOperationCompleted;
        
        private System.Threading.SendOrPostCallback VipUpgradeOperationCompleted;
        
        private System.Threading.SendOrPostCallback WeiXinPayOperationCompleted;
        
        private System.Threading.SendOrPostCallback RechargeLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddTitleOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public WebService() {
            this.Url = global::SyroRex.Properties.Settings.Default.云推广自助发布系统_newsoft_WebService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event HelloWorldCompletedEventHandler HelloWorldCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event EditZLCompletedEventHandler EditZLCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event getTotalCountCompletedEventHandler getTotalCountCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event GetListPageCompletedEventHandler GetListPageCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event GetContextCountCompletedEventHandler GetContextCountCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event GetLoginCompletedEventHandler GetLoginCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event AddTypeCompletedEventHandler AddTypeCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event updateClassCompletedEventHandler updateClassCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event UpdateLogoCompletedEventHandler UpdateLogoCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event UpdateHFLogo1CompletedEventHandler UpdateHFLogo1Completed;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event UpdateHFLogo2CompletedEventHandler UpdateHFLogo2Completed;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event UpdateHFLogo3CompletedEventHandler UpdateHFLogo3Completed;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event UpdateWXCompletedEventHandler UpdateWXCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event GetModelClassCompletedEventHandler GetModelClassCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event GetModelKidCompletedEventHandler GetModelKidCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event updateClassByIsImageCompletedEventHandler updateClassByIsImageCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event updateParamCompletedEventHandler updateParamCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event delParamCompletedEventHandler delParamCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event updateClassByIsVideoCompletedEventHandler updateClassByIsVideoCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event GetTypeCompletedEventHandler GetTypeCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event GetTypeTopCompletedEventHandler GetTypeTopCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event GetClassCompletedEventHandler GetClassCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event UserDetailCompletedEventHandler UserDetailCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event GetContextCompletedEventHandler GetContextCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event GetUsersAreaCompletedEventHandler GetUsersAreaCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event GetContextByIdCompletedEventHandler GetContextByIdCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event AddContextCompletedEventHandler AddContextCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event UpdateContextCompletedEventHandler UpdateContextCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event UploadCodeCompletedEventHandler UploadCodeCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event GetOrderByOrderNoCompletedEventHandler GetOrderByOrderNoCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event RechargeCompletedEventHandler RechargeCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event VipOpenCompletedEventHandler VipOpenCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event VipUpgradeCompletedEventHandler VipUpgradeCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event WeiXinPayCompletedEventHandler WeiXinPayCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event RechargeLogCompletedEventHandler RechargeLogCompleted;
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public event AddTitleCompletedEventHandler AddTitleCompleted;
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HelloWorld", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string HelloWorld() {
            object[] results = this.Invoke("HelloWorld", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void HelloWorldAsync() {
            this.HelloWorldAsync(null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void HelloWorldAsync(object userState) {
            if ((this.HelloWorldOperationCompleted == null)) {
                this.HelloWorldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHelloWorldOperationCompleted);
            }
            this.InvokeAsync("HelloWorld", new object[0], this.HelloWorldOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnHelloWorldOperationCompleted(object arg) {
            if ((this.HelloWorldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HelloWorldCompleted(this, new HelloWorldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditZL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EditZL(UserModel model) {
            object[] results = this.Invoke("EditZL", new object[] {
                        model});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void EditZLAsync(UserModel model) {
            this.EditZLAsync(model, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void EditZLAsync(UserModel model, object userState) {
            if ((this.EditZLOperationCompleted == null)) {
                this.EditZLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditZLOperationCompleted);
            }
            this.InvokeAsync("EditZL", new object[] {
                        model}, this.EditZLOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnEditZLOperationCompleted(object arg) {
            if ((this.EditZLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EditZLCompleted(this, new EditZLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getTotalCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int getTotalCount(string table, int uid) {
            object[] results = this.Invoke("getTotalCount", new object[] {
                        table,
                        uid});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void getTotalCountAsync(string table, int uid) {
            this.getTotalCountAsync(table, uid, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void getTotalCountAsync(string table, int uid, object userState) {
            if ((this.getTotalCountOperationCompleted == null)) {
                this.getTotalCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTotalCountOperationCompleted);
            }
            this.InvokeAsync("getTotalCount", new object[] {
                        table,
                        uid}, this.getTotalCountOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OngetTotalCountOperationCompleted(object arg) {
            if ((this.getTotalCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTotalCountCompleted(this, new getTotalCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListPage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetListPage(string table, int uid, string startIndex, string endIndex) {
            object[] results = this.Invoke("GetListPage", new object[] {
                        table,
                        uid,
                        startIndex,
                        endIndex});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetListPageAsync(string table, int uid, string startIndex, string endIndex) {
            this.GetListPageAsync(table, uid, startIndex, endIndex, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetListPageAsync(string table, int uid, string startIndex, string endIndex, object userState) {
            if ((this.GetListPageOperationCompleted == null)) {
                this.GetListPageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListPageOperationCompleted);
            }
            this.InvokeAsync("GetListPage", new object[] {
                        table,
                        uid,
                        startIndex,
                        endIndex}, this.GetListPageOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnGetListPageOperationCompleted(object arg) {
            if ((this.GetListPageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListPageCompleted(this, new GetListPageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetContextCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetContextCount(int uid, int cid) {
            object[] results = this.Invoke("GetContextCount", new object[] {
                        uid,
                        cid});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetContextCountAsync(int uid, int cid) {
            this.GetContextCountAsync(uid, cid, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetContextCountAsync(int uid, int cid, object userState) {
            if ((this.GetContextCountOperationCompleted == null)) {
                this.GetContextCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContextCountOperationCompleted);
            }
            this.InvokeAsync("GetContextCount", new object[] {
                        uid,
                        cid}, this.GetContextCountOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnGetContextCountOperationCompleted(object arg) {
            if ((this.GetContextCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetContextCountCompleted(this, new GetContextCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserModel GetLogin(string name, string pwds) {
            object[] results = this.Invoke("GetLogin", new object[] {
                        name,
                        pwds});
            return ((UserModel)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetLoginAsync(string name, string pwds) {
            this.GetLoginAsync(name, pwds, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetLoginAsync(string name, string pwds, object userState) {
            if ((this.GetLoginOperationCompleted == null)) {
                this.GetLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLoginOperationCompleted);
            }
            this.InvokeAsync("GetLogin", new object[] {
                        name,
                        pwds}, this.GetLoginOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnGetLoginOperationCompleted(object arg) {
            if ((this.GetLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLoginCompleted(this, new GetLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddType(article_class model) {
            object[] results = this.Invoke("AddType", new object[] {
                        model});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void AddTypeAsync(article_class model) {
            this.AddTypeAsync(model, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void AddTypeAsync(article_class model, object userState) {
            if ((this.AddTypeOperationCompleted == null)) {
                this.AddTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddTypeOperationCompleted);
            }
            this.InvokeAsync("AddType", new object[] {
                        model}, this.AddTypeOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnAddTypeOperationCompleted(object arg) {
            if ((this.AddTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddTypeCompleted(this, new AddTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/updateClass", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int updateClass(int id, string cname) {
            object[] results = this.Invoke("updateClass", new object[] {
                        id,
                        cname});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void updateClassAsync(int id, string cname) {
            this.updateClassAsync(id, cname, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void updateClassAsync(int id, string cname, object userState) {
            if ((this.updateClassOperationCompleted == null)) {
                this.updateClassOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateClassOperationCompleted);
            }
            this.InvokeAsync("updateClass", new object[] {
                        id,
                        cname}, this.updateClassOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnupdateClassOperationCompleted(object arg) {
            if ((this.updateClassCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateClassCompleted(this, new updateClassCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateLogo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateLogo(int id) {
            object[] results = this.Invoke("UpdateLogo", new object[] {
                        id});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UpdateLogoAsync(int id) {
            this.UpdateLogoAsync(id, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UpdateLogoAsync(int id, object userState) {
            if ((this.UpdateLogoOperationCompleted == null)) {
                this.UpdateLogoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLogoOperationCompleted);
            }
            this.InvokeAsync("UpdateLogo", new object[] {
                        id}, this.UpdateLogoOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnUpdateLogoOperationCompleted(object arg) {
            if ((this.UpdateLogoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateLogoCompleted(this, new UpdateLogoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateHFLogo1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateHFLogo1(int id) {
            object[] results = this.Invoke("UpdateHFLogo1", new object[] {
                        id});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UpdateHFLogo1Async(int id) {
            this.UpdateHFLogo1Async(id, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UpdateHFLogo1Async(int id, object userState) {
            if ((this.UpdateHFLogo1OperationCompleted == null)) {
                this.UpdateHFLogo1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateHFLogo1OperationCompleted);
            }
            this.InvokeAsync("UpdateHFLogo1", new object[] {
                        id}, this.UpdateHFLogo1OperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnUpdateHFLogo1OperationCompleted(object arg) {
            if ((this.UpdateHFLogo1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateHFLogo1Completed(this, new UpdateHFLogo1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateHFLogo2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateHFLogo2(int id) {
            object[] results = this.Invoke("UpdateHFLogo2", new object[] {
                        id});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UpdateHFLogo2Async(int id) {
            this.UpdateHFLogo2Async(id, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UpdateHFLogo2Async(int id, object userState) {
            if ((this.UpdateHFLogo2OperationCompleted == null)) {
                this.UpdateHFLogo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateHFLogo2OperationCompleted);
            }
            this.InvokeAsync("UpdateHFLogo2", new object[] {
                        id}, this.UpdateHFLogo2OperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnUpdateHFLogo2OperationCompleted(object arg) {
            if ((this.UpdateHFLogo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateHFLogo2Completed(this, new UpdateHFLogo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateHFLogo3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateHFLogo3(int id) {
            object[] results = this.Invoke("UpdateHFLogo3", new object[] {
                        id});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UpdateHFLogo3Async(int id) {
            this.UpdateHFLogo3Async(id, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UpdateHFLogo3Async(int id, object userState) {
            if ((this.UpdateHFLogo3OperationCompleted == null)) {
                this.UpdateHFLogo3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateHFLogo3OperationCompleted);
            }
            this.InvokeAsync("UpdateHFLogo3", new object[] {
                        id}, this.UpdateHFLogo3OperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnUpdateHFLogo3OperationCompleted(object arg) {
            if ((this.UpdateHFLogo3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateHFLogo3Completed(this, new UpdateHFLogo3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateWX", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateWX(int id) {
            object[] results = this.Invoke("UpdateWX", new object[] {
                        id});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UpdateWXAsync(int id) {
            this.UpdateWXAsync(id, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UpdateWXAsync(int id, object userState) {
            if ((this.UpdateWXOperationCompleted == null)) {
                this.UpdateWXOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWXOperationCompleted);
            }
            this.InvokeAsync("UpdateWX", new object[] {
                        id}, this.UpdateWXOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnUpdateWXOperationCompleted(object arg) {
            if ((this.UpdateWXCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWXCompleted(this, new UpdateWXCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetModelClass", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dt_usertype GetModelClass(int id) {
            object[] results = this.Invoke("GetModelClass", new object[] {
                        id});
            return ((dt_usertype)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetModelClassAsync(int id) {
            this.GetModelClassAsync(id, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetModelClassAsync(int id, object userState) {
            if ((this.GetModelClassOperationCompleted == null)) {
                this.GetModelClassOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetModelClassOperationCompleted);
            }
            this.InvokeAsync("GetModelClass", new object[] {
                        id}, this.GetModelClassOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnGetModelClassOperationCompleted(object arg) {
            if ((this.GetModelClassCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetModelClassCompleted(this, new GetModelClassCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetModelKid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public article_class GetModelKid(int id) {
            object[] results = this.Invoke("GetModelKid", new object[] {
                        id});
            return ((article_class)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetModelKidAsync(int id) {
            this.GetModelKidAsync(id, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetModelKidAsync(int id, object userState) {
            if ((this.GetModelKidOperationCompleted == null)) {
                this.GetModelKidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetModelKidOperationCompleted);
            }
            this.InvokeAsync("GetModelKid", new object[] {
                        id}, this.GetModelKidOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnGetModelKidOperationCompleted(object arg) {
            if ((this.GetModelKidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetModelKidCompleted(this, new GetModelKidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/updateClassByIsImage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int updateClassByIsImage(int id, string xh) {
            object[] results = this.Invoke("updateClassByIsImage", new object[] {
                        id,
                        xh});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void updateClassByIsImageAsync(int id, string xh) {
            this.updateClassByIsImageAsync(id, xh, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void updateClassByIsImageAsync(int id, string xh, object userState) {
            if ((this.updateClassByIsImageOperationCompleted == null)) {
                this.updateClassByIsImageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateClassByIsImageOperationCompleted);
            }
            this.InvokeAsync("updateClassByIsImage", new object[] {
                        id,
                        xh}, this.updateClassByIsImageOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnupdateClassByIsImageOperationCompleted(object arg) {
            if ((this.updateClassByIsImageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateClassByIsImageCompleted(this, new updateClassByIsImageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/updateParam", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int updateParam(int id, string param) {
            object[] results = this.Invoke("updateParam", new object[] {
                        id,
                        param});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void updateParamAsync(int id, string param) {
            this.updateParamAsync(id, param, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void updateParamAsync(int id, string param, object userState) {
            if ((this.updateParamOperationCompleted == null)) {
                this.updateParamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateParamOperationCompleted);
            }
            this.InvokeAsync("updateParam", new object[] {
                        id,
                        param}, this.updateParamOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnupdateParamOperationCompleted(object arg) {
            if ((this.updateParamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateParamCompleted(this, new updateParamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/delParam", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int delParam(int id) {
            object[] results = this.Invoke("delParam", new object[] {
                        id});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void delParamAsync(int id) {
            this.delParamAsync(id, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void delParamAsync(int id, object userState) {
            if ((this.delParamOperationCompleted == null)) {
                this.delParamOperationCompleted = new System.Threading.SendOrPostCallback(this.OndelParamOperationCompleted);
            }
            this.InvokeAsync("delParam", new object[] {
                        id}, this.delParamOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OndelParamOperationCompleted(object arg) {
            if ((this.delParamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.delParamCompleted(this, new delParamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/updateClassByIsVideo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int updateClassByIsVideo(int id, string xh) {
            object[] results = this.Invoke("updateClassByIsVideo", new object[] {
                        id,
                        xh});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void updateClassByIsVideoAsync(int id, string xh) {
            this.updateClassByIsVideoAsync(id, xh, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void updateClassByIsVideoAsync(int id, string xh, object userState) {
            if ((this.updateClassByIsVideoOperationCompleted == null)) {
                this.updateClassByIsVideoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateClassByIsVideoOperationCompleted);
            }
            this.InvokeAsync("updateClassByIsVideo", new object[] {
                        id,
                        xh}, this.updateClassByIsVideoOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnupdateClassByIsVideoOperationCompleted(object arg) {
            if ((this.updateClassByIsVideoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateClassByIsVideoCompleted(this, new updateClassByIsVideoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetType(int uid) {
            object[] results = this.Invoke("GetType", new object[] {
                        uid});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetTypeAsync(int uid) {
            this.GetTypeAsync(uid, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetTypeAsync(int uid, object userState) {
            if ((this.GetTypeOperationCompleted == null)) {
                this.GetTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTypeOperationCompleted);
            }
            this.InvokeAsync("GetType", new object[] {
                        uid}, this.GetTypeOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnGetTypeOperationCompleted(object arg) {
            if ((this.GetTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTypeCompleted(this, new GetTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTypeTop", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetTypeTop(int top) {
            object[] results = this.Invoke("GetTypeTop", new object[] {
                        top});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetTypeTopAsync(int top) {
            this.GetTypeTopAsync(top, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetTypeTopAsync(int top, object userState) {
            if ((this.GetTypeTopOperationCompleted == null)) {
                this.GetTypeTopOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTypeTopOperationCompleted);
            }
            this.InvokeAsync("GetTypeTop", new object[] {
                        top}, this.GetTypeTopOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnGetTypeTopOperationCompleted(object arg) {
            if ((this.GetTypeTopCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTypeTopCompleted(this, new GetTypeTopCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetClass", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetClass(int uid) {
            object[] results = this.Invoke("GetClass", new object[] {
                        uid});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetClassAsync(int uid) {
            this.GetClassAsync(uid, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetClassAsync(int uid, object userState) {
            if ((this.GetClassOperationCompleted == null)) {
                this.GetClassOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClassOperationCompleted);
            }
            this.InvokeAsync("GetClass", new object[] {
                        uid}, this.GetClassOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnGetClassOperationCompleted(object arg) {
            if ((this.GetClassCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetClassCompleted(this, new GetClassCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UserDetail(int mid) {
            object[] results = this.Invoke("UserDetail", new object[] {
                        mid});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UserDetailAsync(int mid) {
            this.UserDetailAsync(mid, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UserDetailAsync(int mid, object userState) {
            if ((this.UserDetailOperationCompleted == null)) {
                this.UserDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserDetailOperationCompleted);
            }
            this.InvokeAsync("UserDetail", new object[] {
                        mid}, this.UserDetailOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnUserDetailOperationCompleted(object arg) {
            if ((this.UserDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UserDetailCompleted(this, new UserDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetContext", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetContext(int uid, int cid) {
            object[] results = this.Invoke("GetContext", new object[] {
                        uid,
                        cid});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetContextAsync(int uid, int cid) {
            this.GetContextAsync(uid, cid, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetContextAsync(int uid, int cid, object userState) {
            if ((this.GetContextOperationCompleted == null)) {
                this.GetContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContextOperationCompleted);
            }
            this.InvokeAsync("GetContext", new object[] {
                        uid,
                        cid}, this.GetContextOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnGetContextOperationCompleted(object arg) {
            if ((this.GetContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetContextCompleted(this, new GetContextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUsersArea", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUsersArea(int uid) {
            object[] results = this.Invoke("GetUsersArea", new object[] {
                        uid});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetUsersAreaAsync(int uid) {
            this.GetUsersAreaAsync(uid, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetUsersAreaAsync(int uid, object userState) {
            if ((this.GetUsersAreaOperationCompleted == null)) {
                this.GetUsersAreaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUsersAreaOperationCompleted);
            }
            this.InvokeAsync("GetUsersArea", new object[] {
                        uid}, this.GetUsersAreaOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnGetUsersAreaOperationCompleted(object arg) {
            if ((this.GetUsersAreaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUsersAreaCompleted(this, new GetUsersAreaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetContextById", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public dt_article_content GetContextById(int id) {
            object[] results = this.Invoke("GetContextById", new object[] {
                        id});
            return ((dt_article_content)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetContextByIdAsync(int id) {
            this.GetContextByIdAsync(id, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetContextByIdAsync(int id, object userState) {
            if ((this.GetContextByIdOperationCompleted == null)) {
                this.GetContextByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContextByIdOperationCompleted);
            }
            this.InvokeAsync("GetContextById", new object[] {
                        id}, this.GetContextByIdOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnGetContextByIdOperationCompleted(object arg) {
            if ((this.GetContextByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetContextByIdCompleted(this, new GetContextByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddContext", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddContext(dt_article_content model) {
            object[] results = this.Invoke("AddContext", new object[] {
                        model});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void AddContextAsync(dt_article_content model) {
            this.AddContextAsync(model, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void AddContextAsync(dt_article_content model, object userState) {
            if ((this.AddContextOperationCompleted == null)) {
                this.AddContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddContextOperationCompleted);
            }
            this.InvokeAsync("AddContext", new object[] {
                        model}, this.AddContextOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnAddContextOperationCompleted(object arg) {
            if ((this.AddContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddContextCompleted(this, new AddContextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateContext", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateContext(int id, string cname) {
            object[] results = this.Invoke("UpdateContext", new object[] {
                        id,
                        cname});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UpdateContextAsync(int id, string cname) {
            this.UpdateContextAsync(id, cname, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UpdateContextAsync(int id, string cname, object userState) {
            if ((this.UpdateContextOperationCompleted == null)) {
                this.UpdateContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateContextOperationCompleted);
            }
            this.InvokeAsync("UpdateContext", new object[] {
                        id,
                        cname}, this.UpdateContextOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnUpdateContextOperationCompleted(object arg) {
            if ((this.UpdateContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateContextCompleted(this, new UpdateContextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UploadCode(int uid, string img) {
            object[] results = this.Invoke("UploadCode", new object[] {
                        uid,
                        img});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UploadCodeAsync(int uid, string img) {
            this.UploadCodeAsync(uid, img, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void UploadCodeAsync(int uid, string img, object userState) {
            if ((this.UploadCodeOperationCompleted == null)) {
                this.UploadCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadCodeOperationCompleted);
            }
            this.InvokeAsync("UploadCode", new object[] {
                        uid,
                        img}, this.UploadCodeOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnUploadCodeOperationCompleted(object arg) {
            if ((this.UploadCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadCodeCompleted(this, new UploadCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrderByOrderNo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetOrderByOrderNo(OrderStatusModel model) {
            object[] results = this.Invoke("GetOrderByOrderNo", new object[] {
                        model});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetOrderByOrderNoAsync(OrderStatusModel model) {
            this.GetOrderByOrderNoAsync(model, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void GetOrderByOrderNoAsync(OrderStatusModel model, object userState) {
            if ((this.GetOrderByOrderNoOperationCompleted == null)) {
                this.GetOrderByOrderNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOrderByOrderNoOperationCompleted);
            }
            this.InvokeAsync("GetOrderByOrderNo", new object[] {
                        model}, this.GetOrderByOrderNoOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnGetOrderByOrderNoOperationCompleted(object arg) {
            if ((this.GetOrderByOrderNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderByOrderNoCompleted(this, new GetOrderByOrderNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Recharge", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public user_recharge Recharge(Recharge_HDModel model) {
            object[] results = this.Invoke("Recharge", new object[] {
                        model});
            return ((user_recharge)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void RechargeAsync(Recharge_HDModel model) {
            this.RechargeAsync(model, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void RechargeAsync(Recharge_HDModel model, object userState) {
            if ((this.RechargeOperationCompleted == null)) {
                this.RechargeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRechargeOperationCompleted);
            }
            this.InvokeAsync("Recharge", new object[] {
                        model}, this.RechargeOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnRechargeOperationCompleted(object arg) {
            if ((this.RechargeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RechargeCompleted(this, new RechargeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/VipOpen", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public user_recharge VipOpen(Recharge_HDModel model) {
            object[] results = this.Invoke("VipOpen", new object[] {
                        model});
            return ((user_recharge)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void VipOpenAsync(Recharge_HDModel model) {
            this.VipOpenAsync(model, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void VipOpenAsync(Recharge_HDModel model, object userState) {
            if ((this.VipOpenOperationCompleted == null)) {
                this.VipOpenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVipOpenOperationCompleted);
            }
            this.InvokeAsync("VipOpen", new object[] {
                        model}, this.VipOpenOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnVipOpenOperationCompleted(object arg) {
            if ((this.VipOpenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VipOpenCompleted(this, new VipOpenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/VipUpgrade", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public user_recharge VipUpgrade(Recharge_HDModel model) {
            object[] results = this.Invoke("VipUpgrade", new object[] {
                        model});
            return ((user_recharge)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void VipUpgradeAsync(Recharge_HDModel model) {
            this.VipUpgradeAsync(model, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void VipUpgradeAsync(Recharge_HDModel model, object userState) {
            if ((this.VipUpgradeOperationCompleted == null)) {
                this.VipUpgradeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVipUpgradeOperationCompleted);
            }
            this.InvokeAsync("VipUpgrade", new object[] {
                        model}, this.VipUpgradeOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnVipUpgradeOperationCompleted(object arg) {
            if ((this.VipUpgradeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VipUpgradeCompleted(this, new VipUpgradeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WeiXinPay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string WeiXinPay(user_recharge model) {
            object[] results = this.Invoke("WeiXinPay", new object[] {
                        model});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void WeiXinPayAsync(user_recharge model) {
            this.WeiXinPayAsync(model, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void WeiXinPayAsync(user_recharge model, object userState) {
            if ((this.WeiXinPayOperationCompleted == null)) {
                this.WeiXinPayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWeiXinPayOperationCompleted);
            }
            this.InvokeAsync("WeiXinPay", new object[] {
                        model}, this.WeiXinPayOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnWeiXinPayOperationCompleted(object arg) {
            if ((this.WeiXinPayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WeiXinPayCompleted(this, new WeiXinPayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RechargeLog", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RechargeLog(int mid) {
            object[] results = this.Invoke("RechargeLog", new object[] {
                        mid});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void RechargeLogAsync(int mid) {
            this.RechargeLogAsync(mid, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void RechargeLogAsync(int mid, object userState) {
            if ((this.RechargeLogOperationCompleted == null)) {
                this.RechargeLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRechargeLogOperationCompleted);
            }
            this.InvokeAsync("RechargeLog", new object[] {
                        mid}, this.RechargeLogOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnRechargeLogOperationCompleted(object arg) {
            if ((this.RechargeLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RechargeLogCompleted(this, new RechargeLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddTitle", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddTitle(dt_channel_article model) {
            object[] results = this.Invoke("AddTitle", new object[] {
                        model});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void AddTitleAsync(dt_channel_article model) {
            this.AddTitleAsync(model, null);
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public void AddTitleAsync(dt_channel_article model, object userState) {
            if ((this.AddTitleOperationCompleted == null)) {
                this.AddTitleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddTitleOperationCompleted);
            }
            this.InvokeAsync("AddTitle", new object[] {
                        model}, this.AddTitleOperationCompleted, userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private void OnAddTitleOperationCompleted(object arg) {
            if ((this.AddTitleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddTitleCompleted(this, new AddTitleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localhost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
