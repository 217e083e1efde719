namespace CommService.DataXfer {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://tempuri.org/")]
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Service1() {
            this.Url = System.Configuration.ConfigurationManager.AppSettings["CommService.DataXfer.Service1"];
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCustomers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Customer[] GetCustomers(string storeNo, ref int version, out int status) {
            object[] results = this.Invoke("GetCustomers", new object[] {
                        storeNo,
                        version});
            version = ((int)(results[1]));
            status = ((int)(results[2]));
            return ((Customer[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAddresses", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EmailAddress[] GetAddresses(string storeNo, ref int version, out int status) {
            object[] results = this.Invoke("GetAddresses", new object[] {
                        storeNo,
                        version});
            version = ((int)(results[1]));
            status = ((int)(results[2]));
            return ((EmailAddress[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPrepaid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Prepaid[] GetPrepaid(string storeNo, ref int version, out int status) {
            object[] results = this.Invoke("GetPrepaid", new object[] {
                        storeNo,
                        version});
            version = ((int)(results[1]));
            status = ((int)(results[2]));
            return ((Prepaid[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCollect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Collect[] GetCollect(string storeNo, ref int version, out int status) {
            object[] results = this.Invoke("GetCollect", new object[] {
                        storeNo,
                        version});
            version = ((int)(results[1]));
            status = ((int)(results[2]));
            return ((Collect[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetVersion(string name, string storeNo, int version, out int status) {
            object[] results = this.Invoke("SetVersion", new object[] {
                        name,
                        storeNo,
                        version});
            status = ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMesgs", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Mesg[] GetMesgs(string storeNo) {
            object[] results = this.Invoke("GetMesgs", new object[] {
                        storeNo});
            return ((Mesg[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPickupStat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PickupStat[] GetPickupStat(string storeNo) {
            object[] results = this.Invoke("GetPickupStat", new object[] {
                        storeNo});
            return ((PickupStat[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStoreSurvey", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Survey GetStoreSurvey(int key, string storeNo, out bool status) {
            object[] results = this.Invoke("GetStoreSurvey", new object[] {
                        key,
                        storeNo});
            status = ((bool)(results[1]));
            return ((Survey)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveResults", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveResults(int key, SurveyResult result) {
            this.Invoke("SaveResults", new object[] {
                        key,
                        result});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveShipment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveShipment(Shipment ship) {
            object[] results = this.Invoke("SaveShipment", new object[] {
                        ship});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveVolumes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveVolumes(Volume[] volumes) {
            object[] results = this.Invoke("SaveVolumes", new object[] {
                        volumes});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CancelShipment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CancelShipment(string bol_No) {
            object[] results = this.Invoke("CancelShipment", new object[] {
                        bol_No});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SavePickup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavePickup(Pickup pickup) {
            object[] results = this.Invoke("SavePickup", new object[] {
                        pickup});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveEmails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveEmails(Email[] emails) {
            object[] results = this.Invoke("SaveEmails", new object[] {
                        emails});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AnyNewFiles", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] AnyNewFiles(string storeNo) {
            object[] results = this.Invoke("AnyNewFiles", new object[] {
                        storeNo});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFileBlock", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] GetFileBlock(string fileName, ref int pos, out int size) {
            object[] results = this.Invoke("GetFileBlock", new object[] {
                        fileName,
                        pos});
            pos = ((int)(results[1]));
            size = ((int)(results[2]));
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetNewFiles", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetNewFiles(string storeNo, string[] files, int count) {
            this.Invoke("SetNewFiles", new object[] {
                        storeNo,
                        files,
                        count});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetVersionInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetVersionInfo(string storeNo, string appVersion, string commVersion) {
            this.Invoke("SetVersionInfo", new object[] {
                        storeNo,
                        appVersion,
                        commVersion});
        }
    }
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Survey {
        
        private System.DateTime createdField;
        
        private System.DateTime lastDateField;
        
        private int keyField;
        
        private string titleField;
        
        private string respondByField;
        
        private bool immediateResponseField;
        
        private int intervalField;
        
        private Question[] questionsField;
        
        /// <remarks/>
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastDate {
            get {
                return this.lastDateField;
            }
            set {
                this.lastDateField = value;
            }
        }
        
        /// <remarks/>
        public int Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string RespondBy {
            get {
                return this.respondByField;
            }
            set {
                this.respondByField = value;
            }
        }
        
        /// <remarks/>
        public bool ImmediateResponse {
            get {
                return this.immediateResponseField;
            }
            set {
                this.immediateResponseField = value;
            }
        }
        
        /// <remarks/>
        public int Interval {
            get {
                return this.intervalField;
            }
            set {
                this.intervalField = value;
            }
        }
        
        /// <remarks/>
        public Question[] Questions {
            get {
                return this.questionsField;
            }
            set {
                this.questionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Question {
        
        private string textField;
        
        /// <remarks/>
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Scans {
        
        private int trailerIdField;
        
        private int storeIdField;
        
        private string uPCIdField;
        
        private int quantityField;
        
        private int errCodeField;
        
        private string userNameField;
        
        /// <remarks/>
        public int TrailerId {
            get {
                return this.trailerIdField;
            }
            set {
                this.trailerIdField = value;
            }
        }
        
        /// <remarks/>
        public int StoreId {
            get {
                return this.storeIdField;
            }
            set {
                this.storeIdField = value;
            }
        }
        
        /// <remarks/>
        public string UPCId {
            get {
                return this.uPCIdField;
            }
            set {
                this.uPCIdField = value;
            }
        }
        
        /// <remarks/>
        public int Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        public int ErrCode {
            get {
                return this.errCodeField;
            }
            set {
                this.errCodeField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Trailer {
        
        private int idField;
        
        private int trailerIdField;
        
        private int storeIdField;
        
        private string itemIdField;
        
        private string uPCIdField;
        
        private string descriptField;
        
        private string vendorIdField;
        
        private string vNameField;
        
        private double costAmtField;
        
        private int quantityField;
        
        private string routingField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int TrailerId {
            get {
                return this.trailerIdField;
            }
            set {
                this.trailerIdField = value;
            }
        }
        
        /// <remarks/>
        public int StoreId {
            get {
                return this.storeIdField;
            }
            set {
                this.storeIdField = value;
            }
        }
        
        /// <remarks/>
        public string ItemId {
            get {
                return this.itemIdField;
            }
            set {
                this.itemIdField = value;
            }
        }
        
        /// <remarks/>
        public string UPCId {
            get {
                return this.uPCIdField;
            }
            set {
                this.uPCIdField = value;
            }
        }
        
        /// <remarks/>
        public string Descript {
            get {
                return this.descriptField;
            }
            set {
                this.descriptField = value;
            }
        }
        
        /// <remarks/>
        public string VendorId {
            get {
                return this.vendorIdField;
            }
            set {
                this.vendorIdField = value;
            }
        }
        
        /// <remarks/>
        public string VName {
            get {
                return this.vNameField;
            }
            set {
                this.vNameField = value;
            }
        }
        
        /// <remarks/>
        public double CostAmt {
            get {
                return this.costAmtField;
            }
            set {
                this.costAmtField = value;
            }
        }
        
        /// <remarks/>
        public int Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        public string Routing {
            get {
                return this.routingField;
            }
            set {
                this.routingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Email {
        
        private string storeField;
        
        private string toField;
        
        private string fromField;
        
        private string subjectField;
        
        private string emailAddressField;
        
        private string messageField;
        
        /// <remarks/>
        public string Store {
            get {
                return this.storeField;
            }
            set {
                this.storeField = value;
            }
        }
        
        /// <remarks/>
        public string To {
            get {
                return this.toField;
            }
            set {
                this.toField = value;
            }
        }
        
        /// <remarks/>
        public string From {
            get {
                return this.fromField;
            }
            set {
                this.fromField = value;
            }
        }
        
        /// <remarks/>
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        /// <remarks/>
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TrailerFull {
        
        private int idField;
        
        private int trailerIdField;
        
        private int storeIdField;
        
        private string departmentField;
        
        private string itemIdField;
        
        private string uPCIdField;
        
        private string descriptField;
        
        private string colorField;
        
        private string sizeField;
        
        private string vendorIdField;
        
        private string vNameField;
        
        private double costAmtField;
        
        private int quantityField;
        
        private System.DateTime scanDateField;
        
        private string userIdField;
        
        private System.DateTime runOnField;
        
        private System.DateTime endingField;
        
        private string routingField;
        
        private string claimIdField;
        
        private string reasonField;
        
        private string microfilmField;
        
        private string authNoField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int TrailerId {
            get {
                return this.trailerIdField;
            }
            set {
                this.trailerIdField = value;
            }
        }
        
        /// <remarks/>
        public int StoreId {
            get {
                return this.storeIdField;
            }
            set {
                this.storeIdField = value;
            }
        }
        
        /// <remarks/>
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        /// <remarks/>
        public string ItemId {
            get {
                return this.itemIdField;
            }
            set {
                this.itemIdField = value;
            }
        }
        
        /// <remarks/>
        public string UPCId {
            get {
                return this.uPCIdField;
            }
            set {
                this.uPCIdField = value;
            }
        }
        
        /// <remarks/>
        public string Descript {
            get {
                return this.descriptField;
            }
            set {
                this.descriptField = value;
            }
        }
        
        /// <remarks/>
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        /// <remarks/>
        public string Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        public string VendorId {
            get {
                return this.vendorIdField;
            }
            set {
                this.vendorIdField = value;
            }
        }
        
        /// <remarks/>
        public string VName {
            get {
                return this.vNameField;
            }
            set {
                this.vNameField = value;
            }
        }
        
        /// <remarks/>
        public double CostAmt {
            get {
                return this.costAmtField;
            }
            set {
                this.costAmtField = value;
            }
        }
        
        /// <remarks/>
        public int Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ScanDate {
            get {
                return this.scanDateField;
            }
            set {
                this.scanDateField = value;
            }
        }
        
        /// <remarks/>
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime RunOn {
            get {
                return this.runOnField;
            }
            set {
                this.runOnField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Ending {
            get {
                return this.endingField;
            }
            set {
                this.endingField = value;
            }
        }
        
        /// <remarks/>
        public string Routing {
            get {
                return this.routingField;
            }
            set {
                this.routingField = value;
            }
        }
        
        /// <remarks/>
        public string ClaimId {
            get {
                return this.claimIdField;
            }
            set {
                this.claimIdField = value;
            }
        }
        
        /// <remarks/>
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        /// <remarks/>
        public string Microfilm {
            get {
                return this.microfilmField;
            }
            set {
                this.microfilmField = value;
            }
        }
        
        /// <remarks/>
        public string AuthNo {
            get {
                return this.authNoField;
            }
            set {
                this.authNoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EmailList {
        
        private string nameField;
        
        private string accountField;
        
        private string emailAddrField;
        
        private string mappingField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        /// <remarks/>
        public string EmailAddr {
            get {
                return this.emailAddrField;
            }
            set {
                this.emailAddrField = value;
            }
        }
        
        /// <remarks/>
        public string Mapping {
            get {
                return this.mappingField;
            }
            set {
                this.mappingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Volume {
        
        private string bol_NoField;
        
        private double lengthField;
        
        private double widthField;
        
        private double heightField;
        
        private double weightField;
        
        /// <remarks/>
        public string Bol_No {
            get {
                return this.bol_NoField;
            }
            set {
                this.bol_NoField = value;
            }
        }
        
        /// <remarks/>
        public double Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        public double Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        public double Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        public double Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Pickups {
        
        private string bol_NoField;
        
        private System.DateTime dateField;
        
        private string reqNameField;
        
        private string reqCompanyField;
        
        private string reqPhoneField;
        
        private string reqEmailField;
        
        private string reqEntityField;
        
        private string locCompanyField;
        
        private string locAddress1Field;
        
        private string locAddress2Field;
        
        private string locCityField;
        
        private string locProvinceField;
        
        private string locPostalField;
        
        private string conNameField;
        
        private string conPhoneField;
        
        private string conEmailField;
        
        private System.DateTime picDateField;
        
        private System.DateTime picEarlyField;
        
        private System.DateTime picLateField;
        
        private bool heatedField;
        
        private string equipmentField;
        
        private string desCityField;
        
        private string desProvinceField;
        
        private string desPostalField;
        
        private int skidsField;
        
        private int piecesField;
        
        private int weightField;
        
        private string unitsField;
        
        private bool hazardousField;
        
        private string notes1Field;
        
        private string notes2Field;
        
        private string locStoreField;
        
        private bool liftGateField;
        
        private bool pickRequestField;
        
        private string descriptionField;

        private bool firstPickupField;
        
        /// <remarks/>
        public string Bol_No {
            get {
                return this.bol_NoField;
            }
            set {
                this.bol_NoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        public string ReqName {
            get {
                return this.reqNameField;
            }
            set {
                this.reqNameField = value;
            }
        }
        
        /// <remarks/>
        public string ReqCompany {
            get {
                return this.reqCompanyField;
            }
            set {
                this.reqCompanyField = value;
            }
        }
        
        /// <remarks/>
        public string ReqPhone {
            get {
                return this.reqPhoneField;
            }
            set {
                this.reqPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string ReqEmail {
            get {
                return this.reqEmailField;
            }
            set {
                this.reqEmailField = value;
            }
        }
        
        /// <remarks/>
        public string ReqEntity {
            get {
                return this.reqEntityField;
            }
            set {
                this.reqEntityField = value;
            }
        }
        
        /// <remarks/>
        public string LocCompany {
            get {
                return this.locCompanyField;
            }
            set {
                this.locCompanyField = value;
            }
        }
        
        /// <remarks/>
        public string LocAddress1 {
            get {
                return this.locAddress1Field;
            }
            set {
                this.locAddress1Field = value;
            }
        }
        
        /// <remarks/>
        public string LocAddress2 {
            get {
                return this.locAddress2Field;
            }
            set {
                this.locAddress2Field = value;
            }
        }
        
        /// <remarks/>
        public string LocCity {
            get {
                return this.locCityField;
            }
            set {
                this.locCityField = value;
            }
        }
        
        /// <remarks/>
        public string LocProvince {
            get {
                return this.locProvinceField;
            }
            set {
                this.locProvinceField = value;
            }
        }
        
        /// <remarks/>
        public string LocPostal {
            get {
                return this.locPostalField;
            }
            set {
                this.locPostalField = value;
            }
        }
        
        /// <remarks/>
        public string ConName {
            get {
                return this.conNameField;
            }
            set {
                this.conNameField = value;
            }
        }
        
        /// <remarks/>
        public string ConPhone {
            get {
                return this.conPhoneField;
            }
            set {
                this.conPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string ConEmail {
            get {
                return this.conEmailField;
            }
            set {
                this.conEmailField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PicDate {
            get {
                return this.picDateField;
            }
            set {
                this.picDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PicEarly {
            get {
                return this.picEarlyField;
            }
            set {
                this.picEarlyField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PicLate {
            get {
                return this.picLateField;
            }
            set {
                this.picLateField = value;
            }
        }
        
        /// <remarks/>
        public bool Heated {
            get {
                return this.heatedField;
            }
            set {
                this.heatedField = value;
            }
        }
        
        /// <remarks/>
        public string Equipment {
            get {
                return this.equipmentField;
            }
            set {
                this.equipmentField = value;
            }
        }
        
        /// <remarks/>
        public string DesCity {
            get {
                return this.desCityField;
            }
            set {
                this.desCityField = value;
            }
        }
        
        /// <remarks/>
        public string DesProvince {
            get {
                return this.desProvinceField;
            }
            set {
                this.desProvinceField = value;
            }
        }
        
        /// <remarks/>
        public string DesPostal {
            get {
                return this.desPostalField;
            }
            set {
                this.desPostalField = value;
            }
        }
        
        /// <remarks/>
        public int Skids {
            get {
                return this.skidsField;
            }
            set {
                this.skidsField = value;
            }
        }
        
        /// <remarks/>
        public int Pieces {
            get {
                return this.piecesField;
            }
            set {
                this.piecesField = value;
            }
        }
        
        /// <remarks/>
        public int Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        public string Units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
        
        /// <remarks/>
        public bool Hazardous {
            get {
                return this.hazardousField;
            }
            set {
                this.hazardousField = value;
            }
        }
        
        /// <remarks/>
        public string Notes1 {
            get {
                return this.notes1Field;
            }
            set {
                this.notes1Field = value;
            }
        }
        
        /// <remarks/>
        public string Notes2 {
            get {
                return this.notes2Field;
            }
            set {
                this.notes2Field = value;
            }
        }
        
        /// <remarks/>
        public string LocStore {
            get {
                return this.locStoreField;
            }
            set {
                this.locStoreField = value;
            }
        }
        
        /// <remarks/>
        public bool LiftGate {
            get {
                return this.liftGateField;
            }
            set {
                this.liftGateField = value;
            }
        }
        
        /// <remarks/>
        public bool PickRequest {
            get {
                return this.pickRequestField;
            }
            set {
                this.pickRequestField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public bool FirstPickup {
            get {
                return this.firstPickupField;
            }
            set {
                this.firstPickupField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PickupStat {
        
        private string store_NumField;
        
        private string bol_NoField;
        
        private bool acceptField;
        
        private string conf_NumField;
        
        private System.DateTime pick_DateField;
        
        /// <remarks/>
        public string Store_Num {
            get {
                return this.store_NumField;
            }
            set {
                this.store_NumField = value;
            }
        }
        
        /// <remarks/>
        public string Bol_No {
            get {
                return this.bol_NoField;
            }
            set {
                this.bol_NoField = value;
            }
        }
        
        /// <remarks/>
        public bool Accept {
            get {
                return this.acceptField;
            }
            set {
                this.acceptField = value;
            }
        }
        
        /// <remarks/>
        public string Conf_Num {
            get {
                return this.conf_NumField;
            }
            set {
                this.conf_NumField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Pick_Date {
            get {
                return this.pick_DateField;
            }
            set {
                this.pick_DateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Customer {
        
        private string cust_IdField;
        
        private string st_AcctnoField;
        
        private string comp_NameField;
        
        private string addr_1Field;
        
        private string addr_2Field;
        
        private string addr_3Field;
        
        private string post_CodeField;
        
        private string countryField;
        
        private string cityField;
        
        private string provinceField;
        
        private string bill_OptField;
        
        private string srv_LvlField;
        
        private string bill_FrtField;
        
        private string bill_DtField;
        
        private System.DateTime last_UsedField;
        
        private string locationField;
        
        private System.DateTime effectiveField;
        
        /// <remarks/>
        public string Cust_Id {
            get {
                return this.cust_IdField;
            }
            set {
                this.cust_IdField = value;
            }
        }
        
        /// <remarks/>
        public string St_Acctno {
            get {
                return this.st_AcctnoField;
            }
            set {
                this.st_AcctnoField = value;
            }
        }
        
        /// <remarks/>
        public string Comp_Name {
            get {
                return this.comp_NameField;
            }
            set {
                this.comp_NameField = value;
            }
        }
        
        /// <remarks/>
        public string Addr_1 {
            get {
                return this.addr_1Field;
            }
            set {
                this.addr_1Field = value;
            }
        }
        
        /// <remarks/>
        public string Addr_2 {
            get {
                return this.addr_2Field;
            }
            set {
                this.addr_2Field = value;
            }
        }
        
        /// <remarks/>
        public string Addr_3 {
            get {
                return this.addr_3Field;
            }
            set {
                this.addr_3Field = value;
            }
        }
        
        /// <remarks/>
        public string Post_Code {
            get {
                return this.post_CodeField;
            }
            set {
                this.post_CodeField = value;
            }
        }
        
        /// <remarks/>
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string Province {
            get {
                return this.provinceField;
            }
            set {
                this.provinceField = value;
            }
        }
        
        /// <remarks/>
        public string Bill_Opt {
            get {
                return this.bill_OptField;
            }
            set {
                this.bill_OptField = value;
            }
        }
        
        /// <remarks/>
        public string Srv_Lvl {
            get {
                return this.srv_LvlField;
            }
            set {
                this.srv_LvlField = value;
            }
        }
        
        /// <remarks/>
        public string Bill_Frt {
            get {
                return this.bill_FrtField;
            }
            set {
                this.bill_FrtField = value;
            }
        }
        
        /// <remarks/>
        public string Bill_Dt {
            get {
                return this.bill_DtField;
            }
            set {
                this.bill_DtField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Last_Used {
            get {
                return this.last_UsedField;
            }
            set {
                this.last_UsedField = value;
            }
        }
        
        /// <remarks/>
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Effective {
            get {
                return this.effectiveField;
            }
            set {
                this.effectiveField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EmailAddress {
        
        private string msgToField;
        
        private string emailField;
        
        /// <remarks/>
        public string MsgTo {
            get {
                return this.msgToField;
            }
            set {
                this.msgToField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Prepaid {
        
        private string nameField;
        
        private string accountField;
        
        private string descriptionField;
        
        private string defaultCarrierField;
        
        private int minWeightField;
        
        private double cubeFactField;
        
        private bool pickupField;
        
        private string emailField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string DefaultCarrier {
            get {
                return this.defaultCarrierField;
            }
            set {
                this.defaultCarrierField = value;
            }
        }
        
        /// <remarks/>
        public int MinWeight {
            get {
                return this.minWeightField;
            }
            set {
                this.minWeightField = value;
            }
        }
        
        /// <remarks/>
        public double CubeFact {
            get {
                return this.cubeFactField;
            }
            set {
                this.cubeFactField = value;
            }
        }
        
        /// <remarks/>
        public bool Pickup {
            get {
                return this.pickupField;
            }
            set {
                this.pickupField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Collect {
        
        private string nameField;
        
        private string accountField;
        
        private string descriptionField;
        
        private int minWeightField;
        
        private double cubeFactField;
        
        private string cust_IdField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public int MinWeight {
            get {
                return this.minWeightField;
            }
            set {
                this.minWeightField = value;
            }
        }
        
        /// <remarks/>
        public double CubeFact {
            get {
                return this.cubeFactField;
            }
            set {
                this.cubeFactField = value;
            }
        }
        
        /// <remarks/>
        public string Cust_Id {
            get {
                return this.cust_IdField;
            }
            set {
                this.cust_IdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Mesg {
        
        private System.DateTime mesg_DateField;
        
        private string msgFromField;
        
        private string subjectField;
        
        private string messageField;
        
        /// <remarks/>
        public System.DateTime Mesg_Date {
            get {
                return this.mesg_DateField;
            }
            set {
                this.mesg_DateField = value;
            }
        }
        
        /// <remarks/>
        public string MsgFrom {
            get {
                return this.msgFromField;
            }
            set {
                this.msgFromField = value;
            }
        }
        
        /// <remarks/>
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Shipment {
        
        private string bol_NoField;
        
        private string car_Bol_NoField;
        
        private System.DateTime ship_DateField;
        
        private string c_CodeField;
        
        private string c_NameField;
        
        private string cust_IdField;
        
        private string accountField;
        
        private string st_NameField;
        
        private string st_ContactField;
        
        private string st_PhoneField;
        
        private string st_Addr_1Field;
        
        private string st_Addr_2Field;
        
        private string st_Addr_3Field;
        
        private string st_PostalField;
        
        private string st_CountryField;
        
        private string st_CityField;
        
        private string st_ProvField;
        
        private string descriptionField;
        
        private string bill_OptField;
        
        private string bt_NameField;
        
        private string bt_Addr_1Field;
        
        private string bt_Addr_2Field;
        
        private string bt_Addr_3Field;
        
        private string bt_PostalField;
        
        private string bt_CountryField;
        
        private string bt_CityField;
        
        private string bt_ProvField;
        
        private double decl_ValField;
        
        private bool pick_FlagField;
        
        private System.DateTime pick_DateField;
        
        private bool pick_Lift_GateField;
        
        private bool pick_Heat_CoolField;
        
        private string pick_EmailField;
        
        private bool dg_FlagField;
        
        private int dg_PkgsField;
        
        private string dg_Haz_MatField;
        
        private double dg_WeightField;
        
        private int skidsField;
        
        private double weightField;
        
        private string claimsField;
        
        private string ra_NumsField;
        
        private double cube_FactorField;
        
        private int piecesField;
        
        private int min_WeightField;
        
        /// <remarks/>
        public string Bol_No {
            get {
                return this.bol_NoField;
            }
            set {
                this.bol_NoField = value;
            }
        }
        
        /// <remarks/>
        public string Car_Bol_No {
            get {
                return this.car_Bol_NoField;
            }
            set {
                this.car_Bol_NoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Ship_Date {
            get {
                return this.ship_DateField;
            }
            set {
                this.ship_DateField = value;
            }
        }
        
        /// <remarks/>
        public string C_Code {
            get {
                return this.c_CodeField;
            }
            set {
                this.c_CodeField = value;
            }
        }
        
        /// <remarks/>
        public string C_Name {
            get {
                return this.c_NameField;
            }
            set {
                this.c_NameField = value;
            }
        }
        
        /// <remarks/>
        public string Cust_Id {
            get {
                return this.cust_IdField;
            }
            set {
                this.cust_IdField = value;
            }
        }
        
        /// <remarks/>
        public string Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        /// <remarks/>
        public string St_Name {
            get {
                return this.st_NameField;
            }
            set {
                this.st_NameField = value;
            }
        }
        
        /// <remarks/>
        public string St_Contact {
            get {
                return this.st_ContactField;
            }
            set {
                this.st_ContactField = value;
            }
        }
        
        /// <remarks/>
        public string St_Phone {
            get {
                return this.st_PhoneField;
            }
            set {
                this.st_PhoneField = value;
            }
        }
        
        /// <remarks/>
        public string St_Addr_1 {
            get {
                return this.st_Addr_1Field;
            }
            set {
                this.st_Addr_1Field = value;
            }
        }
        
        /// <remarks/>
        public string St_Addr_2 {
            get {
                return this.st_Addr_2Field;
            }
            set {
                this.st_Addr_2Field = value;
            }
        }
        
        /// <remarks/>
        public string St_Addr_3 {
            get {
                return this.st_Addr_3Field;
            }
            set {
                this.st_Addr_3Field = value;
            }
        }
        
        /// <remarks/>
        public string St_Postal {
            get {
                return this.st_PostalField;
            }
            set {
                this.st_PostalField = value;
            }
        }
        
        /// <remarks/>
        public string St_Country {
            get {
                return this.st_CountryField;
            }
            set {
                this.st_CountryField = value;
            }
        }
        
        /// <remarks/>
        public string St_City {
            get {
                return this.st_CityField;
            }
            set {
                this.st_CityField = value;
            }
        }
        
        /// <remarks/>
        public string St_Prov {
            get {
                return this.st_ProvField;
            }
            set {
                this.st_ProvField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string Bill_Opt {
            get {
                return this.bill_OptField;
            }
            set {
                this.bill_OptField = value;
            }
        }
        
        /// <remarks/>
        public string Bt_Name {
            get {
                return this.bt_NameField;
            }
            set {
                this.bt_NameField = value;
            }
        }
        
        /// <remarks/>
        public string Bt_Addr_1 {
            get {
                return this.bt_Addr_1Field;
            }
            set {
                this.bt_Addr_1Field = value;
            }
        }
        
        /// <remarks/>
        public string Bt_Addr_2 {
            get {
                return this.bt_Addr_2Field;
            }
            set {
                this.bt_Addr_2Field = value;
            }
        }
        
        /// <remarks/>
        public string Bt_Addr_3 {
            get {
                return this.bt_Addr_3Field;
            }
            set {
                this.bt_Addr_3Field = value;
            }
        }
        
        /// <remarks/>
        public string Bt_Postal {
            get {
                return this.bt_PostalField;
            }
            set {
                this.bt_PostalField = value;
            }
        }
        
        /// <remarks/>
        public string Bt_Country {
            get {
                return this.bt_CountryField;
            }
            set {
                this.bt_CountryField = value;
            }
        }
        
        /// <remarks/>
        public string Bt_City {
            get {
                return this.bt_CityField;
            }
            set {
                this.bt_CityField = value;
            }
        }
        
        /// <remarks/>
        public string Bt_Prov {
            get {
                return this.bt_ProvField;
            }
            set {
                this.bt_ProvField = value;
            }
        }
        
        /// <remarks/>
        public double Decl_Val {
            get {
                return this.decl_ValField;
            }
            set {
                this.decl_ValField = value;
            }
        }
        
        /// <remarks/>
        public bool Pick_Flag {
            get {
                return this.pick_FlagField;
            }
            set {
                this.pick_FlagField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Pick_Date {
            get {
                return this.pick_DateField;
            }
            set {
                this.pick_DateField = value;
            }
        }
        
        /// <remarks/>
        public bool Pick_Lift_Gate {
            get {
                return this.pick_Lift_GateField;
            }
            set {
                this.pick_Lift_GateField = value;
            }
        }
        
        /// <remarks/>
        public bool Pick_Heat_Cool {
            get {
                return this.pick_Heat_CoolField;
            }
            set {
                this.pick_Heat_CoolField = value;
            }
        }
        
        /// <remarks/>
        public string Pick_Email {
            get {
                return this.pick_EmailField;
            }
            set {
                this.pick_EmailField = value;
            }
        }
        
        /// <remarks/>
        public bool Dg_Flag {
            get {
                return this.dg_FlagField;
            }
            set {
                this.dg_FlagField = value;
            }
        }
        
        /// <remarks/>
        public int Dg_Pkgs {
            get {
                return this.dg_PkgsField;
            }
            set {
                this.dg_PkgsField = value;
            }
        }
        
        /// <remarks/>
        public string Dg_Haz_Mat {
            get {
                return this.dg_Haz_MatField;
            }
            set {
                this.dg_Haz_MatField = value;
            }
        }
        
        /// <remarks/>
        public double Dg_Weight {
            get {
                return this.dg_WeightField;
            }
            set {
                this.dg_WeightField = value;
            }
        }
        
        /// <remarks/>
        public int Skids {
            get {
                return this.skidsField;
            }
            set {
                this.skidsField = value;
            }
        }
        
        /// <remarks/>
        public double Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        public string Claims {
            get {
                return this.claimsField;
            }
            set {
                this.claimsField = value;
            }
        }
        
        /// <remarks/>
        public string Ra_Nums {
            get {
                return this.ra_NumsField;
            }
            set {
                this.ra_NumsField = value;
            }
        }
        
        /// <remarks/>
        public double Cube_Factor {
            get {
                return this.cube_FactorField;
            }
            set {
                this.cube_FactorField = value;
            }
        }
        
        /// <remarks/>
        public int Pieces {
            get {
                return this.piecesField;
            }
            set {
                this.piecesField = value;
            }
        }
        
        /// <remarks/>
        public int Min_Weight {
            get {
                return this.min_WeightField;
            }
            set {
                this.min_WeightField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Pickup {
        
        private string bol_NoField;
        
        private string claimsAssociateField;
        
        private System.DateTime reqDateField;
        
        private System.DateTime earlyField;
        
        private System.DateTime latestField;
        
        private string emailField;
        
        private bool heatedField;
        
        private bool liftGateField;
        
        private string phoneField;
        
        private string notes1Field;
        
        private string notes2Field;
        
        /// <remarks/>
        public string Bol_No {
            get {
                return this.bol_NoField;
            }
            set {
                this.bol_NoField = value;
            }
        }
        
        /// <remarks/>
        public string ClaimsAssociate {
            get {
                return this.claimsAssociateField;
            }
            set {
                this.claimsAssociateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ReqDate {
            get {
                return this.reqDateField;
            }
            set {
                this.reqDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Early {
            get {
                return this.earlyField;
            }
            set {
                this.earlyField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Latest {
            get {
                return this.latestField;
            }
            set {
                this.latestField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public bool Heated {
            get {
                return this.heatedField;
            }
            set {
                this.heatedField = value;
            }
        }
        
        /// <remarks/>
        public bool LiftGate {
            get {
                return this.liftGateField;
            }
            set {
                this.liftGateField = value;
            }
        }
        
        /// <remarks/>
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        public string Notes1 {
            get {
                return this.notes1Field;
            }
            set {
                this.notes1Field = value;
            }
        }
        
        /// <remarks/>
        public string Notes2 {
            get {
                return this.notes2Field;
            }
            set {
                this.notes2Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SurveyResult {
        
        private int keyField;
        
        private string[] answersField;
        
        /// <remarks/>
        public int Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        public string[] Answers {
            get {
                return this.answersField;
            }
            set {
                this.answersField = value;
            }
        }
    }
}
