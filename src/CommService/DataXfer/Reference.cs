namespace CommService.DataXfer {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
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
}
