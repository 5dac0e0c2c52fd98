namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderBy", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class OrderBy : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.OrderByItem> OrderByItemsField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.OrderByItem> OrderByItems {
            get {
                return this.OrderByItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderByItemsField, value) != true)) {
                    this.OrderByItemsField = value;
                    this.RaisePropertyChanged("OrderByItems");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ChartBlockDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class ChartBlockDefinition : UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ReportBlockDefinition {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AxisAdditionalYTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AxisXTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AxisYTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DashStyleLinesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataFormatStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataFormatString2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Dimension1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Dimension2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsHorizontalBarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegendPostitionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<string> MeasuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.Ranking RankingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<string> RelativeBlocksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StackedBarTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StandardGridLine1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StandardGridLine2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XFormatStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double XLabelRotationAngleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int XLabelStepField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int XStepLabelLevelCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<string> Y2MeasuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YFormatStringField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AxisAdditionalYTitle {
            get {
                return this.AxisAdditionalYTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.AxisAdditionalYTitleField, value) != true)) {
                    this.AxisAdditionalYTitleField = value;
                    this.RaisePropertyChanged("AxisAdditionalYTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AxisXTitle {
            get {
                return this.AxisXTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.AxisXTitleField, value) != true)) {
                    this.AxisXTitleField = value;
                    this.RaisePropertyChanged("AxisXTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AxisYTitle {
            get {
                return this.AxisYTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.AxisYTitleField, value) != true)) {
                    this.AxisYTitleField = value;
                    this.RaisePropertyChanged("AxisYTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DashStyleLines {
            get {
                return this.DashStyleLinesField;
            }
            set {
                if ((object.ReferenceEquals(this.DashStyleLinesField, value) != true)) {
                    this.DashStyleLinesField = value;
                    this.RaisePropertyChanged("DashStyleLines");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataFormatString {
            get {
                return this.DataFormatStringField;
            }
            set {
                if ((object.ReferenceEquals(this.DataFormatStringField, value) != true)) {
                    this.DataFormatStringField = value;
                    this.RaisePropertyChanged("DataFormatString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataFormatString2 {
            get {
                return this.DataFormatString2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DataFormatString2Field, value) != true)) {
                    this.DataFormatString2Field = value;
                    this.RaisePropertyChanged("DataFormatString2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dimension1 {
            get {
                return this.Dimension1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Dimension1Field, value) != true)) {
                    this.Dimension1Field = value;
                    this.RaisePropertyChanged("Dimension1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dimension2 {
            get {
                return this.Dimension2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Dimension2Field, value) != true)) {
                    this.Dimension2Field = value;
                    this.RaisePropertyChanged("Dimension2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHorizontalBar {
            get {
                return this.IsHorizontalBarField;
            }
            set {
                if ((this.IsHorizontalBarField.Equals(value) != true)) {
                    this.IsHorizontalBarField = value;
                    this.RaisePropertyChanged("IsHorizontalBar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegendPostition {
            get {
                return this.LegendPostitionField;
            }
            set {
                if ((object.ReferenceEquals(this.LegendPostitionField, value) != true)) {
                    this.LegendPostitionField = value;
                    this.RaisePropertyChanged("LegendPostition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> Measures {
            get {
                return this.MeasuresField;
            }
            set {
                if ((object.ReferenceEquals(this.MeasuresField, value) != true)) {
                    this.MeasuresField = value;
                    this.RaisePropertyChanged("Measures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.Ranking Ranking {
            get {
                return this.RankingField;
            }
            set {
                if ((object.ReferenceEquals(this.RankingField, value) != true)) {
                    this.RankingField = value;
                    this.RaisePropertyChanged("Ranking");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> RelativeBlocks {
            get {
                return this.RelativeBlocksField;
            }
            set {
                if ((object.ReferenceEquals(this.RelativeBlocksField, value) != true)) {
                    this.RelativeBlocksField = value;
                    this.RaisePropertyChanged("RelativeBlocks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StackedBarType {
            get {
                return this.StackedBarTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.StackedBarTypeField, value) != true)) {
                    this.StackedBarTypeField = value;
                    this.RaisePropertyChanged("StackedBarType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StandardGridLine1 {
            get {
                return this.StandardGridLine1Field;
            }
            set {
                if ((object.ReferenceEquals(this.StandardGridLine1Field, value) != true)) {
                    this.StandardGridLine1Field = value;
                    this.RaisePropertyChanged("StandardGridLine1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StandardGridLine2 {
            get {
                return this.StandardGridLine2Field;
            }
            set {
                if ((object.ReferenceEquals(this.StandardGridLine2Field, value) != true)) {
                    this.StandardGridLine2Field = value;
                    this.RaisePropertyChanged("StandardGridLine2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XFormatString {
            get {
                return this.XFormatStringField;
            }
            set {
                if ((object.ReferenceEquals(this.XFormatStringField, value) != true)) {
                    this.XFormatStringField = value;
                    this.RaisePropertyChanged("XFormatString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double XLabelRotationAngle {
            get {
                return this.XLabelRotationAngleField;
            }
            set {
                if ((this.XLabelRotationAngleField.Equals(value) != true)) {
                    this.XLabelRotationAngleField = value;
                    this.RaisePropertyChanged("XLabelRotationAngle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int XLabelStep {
            get {
                return this.XLabelStepField;
            }
            set {
                if ((this.XLabelStepField.Equals(value) != true)) {
                    this.XLabelStepField = value;
                    this.RaisePropertyChanged("XLabelStep");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int XStepLabelLevelCount {
            get {
                return this.XStepLabelLevelCountField;
            }
            set {
                if ((this.XStepLabelLevelCountField.Equals(value) != true)) {
                    this.XStepLabelLevelCountField = value;
                    this.RaisePropertyChanged("XStepLabelLevelCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> Y2Measures {
            get {
                return this.Y2MeasuresField;
            }
            set {
                if ((object.ReferenceEquals(this.Y2MeasuresField, value) != true)) {
                    this.Y2MeasuresField = value;
                    this.RaisePropertyChanged("Y2Measures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YFormatString {
            get {
                return this.YFormatStringField;
            }
            set {
                if ((object.ReferenceEquals(this.YFormatStringField, value) != true)) {
                    this.YFormatStringField = value;
                    this.RaisePropertyChanged("YFormatString");
                }
            }
        }
    }
}
