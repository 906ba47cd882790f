namespace MiriDor.LCService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Customer", Namespace="http://schemas.datacontract.org/2004/07/Android_Service.DoMain")]
    public class Customer : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CreateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DeviceCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LeveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime LoginDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProvinceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> UpdateDateField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Account {
            get {
                return this.AccountField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountField, value) != true)) {
                    this.AccountField = value;
                    this.RaisePropertyChanged("Account");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Contact {
            get {
                return this.ContactField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactField, value) != true)) {
                    this.ContactField = value;
                    this.RaisePropertyChanged("Contact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactPhone {
            get {
                return this.ContactPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactPhoneField, value) != true)) {
                    this.ContactPhoneField = value;
                    this.RaisePropertyChanged("ContactPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeviceCount {
            get {
                return this.DeviceCountField;
            }
            set {
                if ((this.DeviceCountField.Equals(value) != true)) {
                    this.DeviceCountField = value;
                    this.RaisePropertyChanged("DeviceCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Leve {
            get {
                return this.LeveField;
            }
            set {
                if ((this.LeveField.Equals(value) != true)) {
                    this.LeveField = value;
                    this.RaisePropertyChanged("Leve");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LoginDate {
            get {
                return this.LoginDateField;
            }
            set {
                if ((this.LoginDateField.Equals(value) != true)) {
                    this.LoginDateField = value;
                    this.RaisePropertyChanged("LoginDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                    this.PasswordField = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Province {
            get {
                return this.ProvinceField;
            }
            set {
                if ((object.ReferenceEquals(this.ProvinceField, value) != true)) {
                    this.ProvinceField = value;
                    this.RaisePropertyChanged("Province");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> UpdateDate {
            get {
                return this.UpdateDateField;
            }
            set {
                if ((this.UpdateDateField.Equals(value) != true)) {
                    this.UpdateDateField = value;
                    this.RaisePropertyChanged("UpdateDate");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceData", Namespace="http://schemas.datacontract.org/2004/07/Android_Service.DoMain")]
    public class DeviceData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> AirLeakageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double AirPressureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CreateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double FocusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InternalHumidityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InternalTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> IsAirLeakageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAirPressureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCardErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDrawerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsFindAirField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsInternalHumidityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsInternalTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> IsJJNPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IsJuJiaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsNetWorkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> IsPZField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> IsQGQTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IsQieGeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> IsSBHSGField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTouchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> IsXBHSGField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IsZunZhiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> JJNPTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double JJTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LightTempperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> PZTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> QGQTTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double QGTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> SBHSGValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> XBHSGValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ZZTemperatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> airLeakage1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> isAirLeakage1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> isJJNP1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> isPZ1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> isQGQT1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> isSBHSG1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> isXBHSG1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> jJNPTemperature1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> pZTemperature1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> qGQTTemperature1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> sBHSGValue1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> xBHSGValue1Field;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> AirLeakage {
            get {
                return this.AirLeakageField;
            }
            set {
                if ((this.AirLeakageField.Equals(value) != true)) {
                    this.AirLeakageField = value;
                    this.RaisePropertyChanged("AirLeakage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AirPressure {
            get {
                return this.AirPressureField;
            }
            set {
                if ((this.AirPressureField.Equals(value) != true)) {
                    this.AirPressureField = value;
                    this.RaisePropertyChanged("AirPressure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceNo {
            get {
                return this.DeviceNoField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceNoField, value) != true)) {
                    this.DeviceNoField = value;
                    this.RaisePropertyChanged("DeviceNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceType {
            get {
                return this.DeviceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceTypeField, value) != true)) {
                    this.DeviceTypeField = value;
                    this.RaisePropertyChanged("DeviceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Focus {
            get {
                return this.FocusField;
            }
            set {
                if ((this.FocusField.Equals(value) != true)) {
                    this.FocusField = value;
                    this.RaisePropertyChanged("Focus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InternalHumidity {
            get {
                return this.InternalHumidityField;
            }
            set {
                if ((this.InternalHumidityField.Equals(value) != true)) {
                    this.InternalHumidityField = value;
                    this.RaisePropertyChanged("InternalHumidity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InternalTemperature {
            get {
                return this.InternalTemperatureField;
            }
            set {
                if ((this.InternalTemperatureField.Equals(value) != true)) {
                    this.InternalTemperatureField = value;
                    this.RaisePropertyChanged("InternalTemperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> IsAirLeakage {
            get {
                return this.IsAirLeakageField;
            }
            set {
                if ((this.IsAirLeakageField.Equals(value) != true)) {
                    this.IsAirLeakageField = value;
                    this.RaisePropertyChanged("IsAirLeakage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAirPressure {
            get {
                return this.IsAirPressureField;
            }
            set {
                if ((this.IsAirPressureField.Equals(value) != true)) {
                    this.IsAirPressureField = value;
                    this.RaisePropertyChanged("IsAirPressure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCardError {
            get {
                return this.IsCardErrorField;
            }
            set {
                if ((this.IsCardErrorField.Equals(value) != true)) {
                    this.IsCardErrorField = value;
                    this.RaisePropertyChanged("IsCardError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDrawer {
            get {
                return this.IsDrawerField;
            }
            set {
                if ((this.IsDrawerField.Equals(value) != true)) {
                    this.IsDrawerField = value;
                    this.RaisePropertyChanged("IsDrawer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFindAir {
            get {
                return this.IsFindAirField;
            }
            set {
                if ((this.IsFindAirField.Equals(value) != true)) {
                    this.IsFindAirField = value;
                    this.RaisePropertyChanged("IsFindAir");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInternalHumidity {
            get {
                return this.IsInternalHumidityField;
            }
            set {
                if ((this.IsInternalHumidityField.Equals(value) != true)) {
                    this.IsInternalHumidityField = value;
                    this.RaisePropertyChanged("IsInternalHumidity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInternalTemperature {
            get {
                return this.IsInternalTemperatureField;
            }
            set {
                if ((this.IsInternalTemperatureField.Equals(value) != true)) {
                    this.IsInternalTemperatureField = value;
                    this.RaisePropertyChanged("IsInternalTemperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> IsJJNP {
            get {
                return this.IsJJNPField;
            }
            set {
                if ((this.IsJJNPField.Equals(value) != true)) {
                    this.IsJJNPField = value;
                    this.RaisePropertyChanged("IsJJNP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsJuJiao {
            get {
                return this.IsJuJiaoField;
            }
            set {
                if ((this.IsJuJiaoField.Equals(value) != true)) {
                    this.IsJuJiaoField = value;
                    this.RaisePropertyChanged("IsJuJiao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLight {
            get {
                return this.IsLightField;
            }
            set {
                if ((this.IsLightField.Equals(value) != true)) {
                    this.IsLightField = value;
                    this.RaisePropertyChanged("IsLight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNetWork {
            get {
                return this.IsNetWorkField;
            }
            set {
                if ((this.IsNetWorkField.Equals(value) != true)) {
                    this.IsNetWorkField = value;
                    this.RaisePropertyChanged("IsNetWork");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> IsPZ {
            get {
                return this.IsPZField;
            }
            set {
                if ((this.IsPZField.Equals(value) != true)) {
                    this.IsPZField = value;
                    this.RaisePropertyChanged("IsPZ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> IsQGQT {
            get {
                return this.IsQGQTField;
            }
            set {
                if ((this.IsQGQTField.Equals(value) != true)) {
                    this.IsQGQTField = value;
                    this.RaisePropertyChanged("IsQGQT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsQieGe {
            get {
                return this.IsQieGeField;
            }
            set {
                if ((this.IsQieGeField.Equals(value) != true)) {
                    this.IsQieGeField = value;
                    this.RaisePropertyChanged("IsQieGe");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> IsSBHSG {
            get {
                return this.IsSBHSGField;
            }
            set {
                if ((this.IsSBHSGField.Equals(value) != true)) {
                    this.IsSBHSGField = value;
                    this.RaisePropertyChanged("IsSBHSG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTouch {
            get {
                return this.IsTouchField;
            }
            set {
                if ((this.IsTouchField.Equals(value) != true)) {
                    this.IsTouchField = value;
                    this.RaisePropertyChanged("IsTouch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> IsXBHSG {
            get {
                return this.IsXBHSGField;
            }
            set {
                if ((this.IsXBHSGField.Equals(value) != true)) {
                    this.IsXBHSGField = value;
                    this.RaisePropertyChanged("IsXBHSG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IsZunZhi {
            get {
                return this.IsZunZhiField;
            }
            set {
                if ((this.IsZunZhiField.Equals(value) != true)) {
                    this.IsZunZhiField = value;
                    this.RaisePropertyChanged("IsZunZhi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> JJNPTemperature {
            get {
                return this.JJNPTemperatureField;
            }
            set {
                if ((this.JJNPTemperatureField.Equals(value) != true)) {
                    this.JJNPTemperatureField = value;
                    this.RaisePropertyChanged("JJNPTemperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double JJTemperature {
            get {
                return this.JJTemperatureField;
            }
            set {
                if ((this.JJTemperatureField.Equals(value) != true)) {
                    this.JJTemperatureField = value;
                    this.RaisePropertyChanged("JJTemperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LightTempperature {
            get {
                return this.LightTempperatureField;
            }
            set {
                if ((this.LightTempperatureField.Equals(value) != true)) {
                    this.LightTempperatureField = value;
                    this.RaisePropertyChanged("LightTempperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> PZTemperature {
            get {
                return this.PZTemperatureField;
            }
            set {
                if ((this.PZTemperatureField.Equals(value) != true)) {
                    this.PZTemperatureField = value;
                    this.RaisePropertyChanged("PZTemperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> QGQTTemperature {
            get {
                return this.QGQTTemperatureField;
            }
            set {
                if ((this.QGQTTemperatureField.Equals(value) != true)) {
                    this.QGQTTemperatureField = value;
                    this.RaisePropertyChanged("QGQTTemperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double QGTemperature {
            get {
                return this.QGTemperatureField;
            }
            set {
                if ((this.QGTemperatureField.Equals(value) != true)) {
                    this.QGTemperatureField = value;
                    this.RaisePropertyChanged("QGTemperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> SBHSGValue {
            get {
                return this.SBHSGValueField;
            }
            set {
                if ((this.SBHSGValueField.Equals(value) != true)) {
                    this.SBHSGValueField = value;
                    this.RaisePropertyChanged("SBHSGValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> XBHSGValue {
            get {
                return this.XBHSGValueField;
            }
            set {
                if ((this.XBHSGValueField.Equals(value) != true)) {
                    this.XBHSGValueField = value;
                    this.RaisePropertyChanged("XBHSGValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ZZTemperature {
            get {
                return this.ZZTemperatureField;
            }
            set {
                if ((this.ZZTemperatureField.Equals(value) != true)) {
                    this.ZZTemperatureField = value;
                    this.RaisePropertyChanged("ZZTemperature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="airLeakage")]
        public System.Nullable<double> airLeakage1 {
            get {
                return this.airLeakage1Field;
            }
            set {
                if ((this.airLeakage1Field.Equals(value) != true)) {
                    this.airLeakage1Field = value;
                    this.RaisePropertyChanged("airLeakage1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="isAirLeakage")]
        public System.Nullable<double> isAirLeakage1 {
            get {
                return this.isAirLeakage1Field;
            }
            set {
                if ((this.isAirLeakage1Field.Equals(value) != true)) {
                    this.isAirLeakage1Field = value;
                    this.RaisePropertyChanged("isAirLeakage1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="isJJNP")]
        public System.Nullable<double> isJJNP1 {
            get {
                return this.isJJNP1Field;
            }
            set {
                if ((this.isJJNP1Field.Equals(value) != true)) {
                    this.isJJNP1Field = value;
                    this.RaisePropertyChanged("isJJNP1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="isPZ")]
        public System.Nullable<double> isPZ1 {
            get {
                return this.isPZ1Field;
            }
            set {
                if ((this.isPZ1Field.Equals(value) != true)) {
                    this.isPZ1Field = value;
                    this.RaisePropertyChanged("isPZ1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="isQGQT")]
        public System.Nullable<double> isQGQT1 {
            get {
                return this.isQGQT1Field;
            }
            set {
                if ((this.isQGQT1Field.Equals(value) != true)) {
                    this.isQGQT1Field = value;
                    this.RaisePropertyChanged("isQGQT1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="isSBHSG")]
        public System.Nullable<double> isSBHSG1 {
            get {
                return this.isSBHSG1Field;
            }
            set {
                if ((this.isSBHSG1Field.Equals(value) != true)) {
                    this.isSBHSG1Field = value;
                    this.RaisePropertyChanged("isSBHSG1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="isXBHSG")]
        public System.Nullable<double> isXBHSG1 {
            get {
                return this.isXBHSG1Field;
            }
            set {
                if ((this.isXBHSG1Field.Equals(value) != true)) {
                    this.isXBHSG1Field = value;
                    this.RaisePropertyChanged("isXBHSG1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="jJNPTemperature")]
        public System.Nullable<double> jJNPTemperature1 {
            get {
                return this.jJNPTemperature1Field;
            }
            set {
                if ((this.jJNPTemperature1Field.Equals(value) != true)) {
                    this.jJNPTemperature1Field = value;
                    this.RaisePropertyChanged("jJNPTemperature1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="pZTemperature")]
        public System.Nullable<double> pZTemperature1 {
            get {
                return this.pZTemperature1Field;
            }
            set {
                if ((this.pZTemperature1Field.Equals(value) != true)) {
                    this.pZTemperature1Field = value;
                    this.RaisePropertyChanged("pZTemperature1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="qGQTTemperature")]
        public System.Nullable<double> qGQTTemperature1 {
            get {
                return this.qGQTTemperature1Field;
            }
            set {
                if ((this.qGQTTemperature1Field.Equals(value) != true)) {
                    this.qGQTTemperature1Field = value;
                    this.RaisePropertyChanged("qGQTTemperature1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="sBHSGValue")]
        public System.Nullable<double> sBHSGValue1 {
            get {
                return this.sBHSGValue1Field;
            }
            set {
                if ((this.sBHSGValue1Field.Equals(value) != true)) {
                    this.sBHSGValue1Field = value;
                    this.RaisePropertyChanged("sBHSGValue1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="xBHSGValue")]
        public System.Nullable<double> xBHSGValue1 {
            get {
                return this.xBHSGValue1Field;
            }
            set {
                if ((this.xBHSGValue1Field.Equals(value) != true)) {
                    this.xBHSGValue1Field = value;
                    this.RaisePropertyChanged("xBHSGValue1");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceInfo", Namespace="http://schemas.datacontract.org/2004/07/Android_Service.DoMain")]
    public class DeviceInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustomerIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DeviceGlassTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DeviceSatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> FirstStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime LastEndDateField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerID {
            get {
                return this.CustomerIDField;
            }
            set {
                if ((this.CustomerIDField.Equals(value) != true)) {
                    this.CustomerIDField = value;
                    this.RaisePropertyChanged("CustomerID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DeviceGlassType {
            get {
                return this.DeviceGlassTypeField;
            }
            set {
                if ((this.DeviceGlassTypeField.Equals(value) != true)) {
                    this.DeviceGlassTypeField = value;
                    this.RaisePropertyChanged("DeviceGlassType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceNo {
            get {
                return this.DeviceNoField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceNoField, value) != true)) {
                    this.DeviceNoField = value;
                    this.RaisePropertyChanged("DeviceNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeviceSatus {
            get {
                return this.DeviceSatusField;
            }
            set {
                if ((this.DeviceSatusField.Equals(value) != true)) {
                    this.DeviceSatusField = value;
                    this.RaisePropertyChanged("DeviceSatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceType {
            get {
                return this.DeviceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceTypeField, value) != true)) {
                    this.DeviceTypeField = value;
                    this.RaisePropertyChanged("DeviceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FirstStartDate {
            get {
                return this.FirstStartDateField;
            }
            set {
                if ((this.FirstStartDateField.Equals(value) != true)) {
                    this.FirstStartDateField = value;
                    this.RaisePropertyChanged("FirstStartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastEndDate {
            get {
                return this.LastEndDateField;
            }
            set {
                if ((this.LastEndDateField.Equals(value) != true)) {
                    this.LastEndDateField = value;
                    this.RaisePropertyChanged("LastEndDate");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceLog", Namespace="http://schemas.datacontract.org/2004/07/Android_Service.DoMain")]
    public class DeviceLog : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CreateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LogColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LogContentField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LogColor {
            get {
                return this.LogColorField;
            }
            set {
                if ((this.LogColorField.Equals(value) != true)) {
                    this.LogColorField = value;
                    this.RaisePropertyChanged("LogColor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogContent {
            get {
                return this.LogContentField;
            }
            set {
                if ((object.ReferenceEquals(this.LogContentField, value) != true)) {
                    this.LogContentField = value;
                    this.RaisePropertyChanged("LogContent");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerMessage", Namespace="http://schemas.datacontract.org/2004/07/Android_Service.DoMain")]
    public class CustomerMessage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CreateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustomerIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerId {
            get {
                return this.CustomerIdField;
            }
            set {
                if ((this.CustomerIdField.Equals(value) != true)) {
                    this.CustomerIdField = value;
                    this.RaisePropertyChanged("CustomerId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceNo {
            get {
                return this.DeviceNoField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceNoField, value) != true)) {
                    this.DeviceNoField = value;
                    this.RaisePropertyChanged("DeviceNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MyDeviceUseTime", Namespace="http://schemas.datacontract.org/2004/07/Android_Service.DoMain")]
    public class MyDeviceUseTime : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UseTimeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceNo {
            get {
                return this.DeviceNoField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceNoField, value) != true)) {
                    this.DeviceNoField = value;
                    this.RaisePropertyChanged("DeviceNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UseTime {
            get {
                return this.UseTimeField;
            }
            set {
                if ((this.UseTimeField.Equals(value) != true)) {
                    this.UseTimeField = value;
                    this.RaisePropertyChanged("UseTime");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceDataAndMyDeviceUseTime", Namespace="http://schemas.datacontract.org/2004/07/Android_Service.DoMain")]
    public class DeviceDataAndMyDeviceUseTime : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MiriDor.LCService.DeviceData[] myDeviceDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MiriDor.LCService.MyDeviceUseTime[] myDeviceUseTimeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MiriDor.LCService.DeviceData[] myDeviceData {
            get {
                return this.myDeviceDataField;
            }
            set {
                if ((object.ReferenceEquals(this.myDeviceDataField, value) != true)) {
                    this.myDeviceDataField = value;
                    this.RaisePropertyChanged("myDeviceData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MiriDor.LCService.MyDeviceUseTime[] myDeviceUseTime {
            get {
                return this.myDeviceUseTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.myDeviceUseTimeField, value) != true)) {
                    this.myDeviceUseTimeField = value;
                    this.RaisePropertyChanged("myDeviceUseTime");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerTotal", Namespace="http://schemas.datacontract.org/2004/07/Android_Service.DoMain")]
    public class CustomerTotal : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}