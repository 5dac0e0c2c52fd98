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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.TableBlockDefinition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.CrossTableBlockDefinition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ImageBlockDefinition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.GaugeBlockDefinition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.MapBlockDefinition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ListBoxBlockDefinition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ComboboxBlockDefinition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.RadarChartBlockDefinition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ChartBlockDefinition))]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportBlockDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class ReportBlockDefinition : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.BlockFilterItemGroup BlockFilterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.OrderBy BlockOrderByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.Ranking BlockRankingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ReportBlockTypeEnum BlockTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<string> CalculateDimensionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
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
        public UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.BlockFilterItemGroup BlockFilter {
            get {
                return this.BlockFilterField;
            }
            set {
                if ((object.ReferenceEquals(this.BlockFilterField, value) != true)) {
                    this.BlockFilterField = value;
                    this.RaisePropertyChanged("BlockFilter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.OrderBy BlockOrderBy {
            get {
                return this.BlockOrderByField;
            }
            set {
                if ((object.ReferenceEquals(this.BlockOrderByField, value) != true)) {
                    this.BlockOrderByField = value;
                    this.RaisePropertyChanged("BlockOrderBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.Ranking BlockRanking {
            get {
                return this.BlockRankingField;
            }
            set {
                if ((object.ReferenceEquals(this.BlockRankingField, value) != true)) {
                    this.BlockRankingField = value;
                    this.RaisePropertyChanged("BlockRanking");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ReportBlockTypeEnum BlockType {
            get {
                return this.BlockTypeField;
            }
            set {
                if ((this.BlockTypeField.Equals(value) != true)) {
                    this.BlockTypeField = value;
                    this.RaisePropertyChanged("BlockType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> CalculateDimensions {
            get {
                return this.CalculateDimensionsField;
            }
            set {
                if ((object.ReferenceEquals(this.CalculateDimensionsField, value) != true)) {
                    this.CalculateDimensionsField = value;
                    this.RaisePropertyChanged("CalculateDimensions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class ReportDefinition : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ReportQueryRequest ReportQueryRequestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ReportSheetDefinition> SheetsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViewMessageField;
        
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
        public UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ReportQueryRequest ReportQueryRequest {
            get {
                return this.ReportQueryRequestField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportQueryRequestField, value) != true)) {
                    this.ReportQueryRequestField = value;
                    this.RaisePropertyChanged("ReportQueryRequest");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ReportSheetDefinition> Sheets {
            get {
                return this.SheetsField;
            }
            set {
                if ((object.ReferenceEquals(this.SheetsField, value) != true)) {
                    this.SheetsField = value;
                    this.RaisePropertyChanged("Sheets");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViewMessage {
            get {
                return this.ViewMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ViewMessageField, value) != true)) {
                    this.ViewMessageField = value;
                    this.RaisePropertyChanged("ViewMessage");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportSheetDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class ReportSheetDefinition : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ReportBlockDefinition> BlocksField;
        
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
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ReportBlockDefinition> Blocks {
            get {
                return this.BlocksField;
            }
            set {
                if ((object.ReferenceEquals(this.BlocksField, value) != true)) {
                    this.BlocksField = value;
                    this.RaisePropertyChanged("Blocks");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportQueryRequest", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class ReportQueryRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.FormulaItem> FormulaItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.MergeDimensionItem> MergeDimensionItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.QueryRequest> QueryRequestsField;
        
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
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.FormulaItem> FormulaItems {
            get {
                return this.FormulaItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.FormulaItemsField, value) != true)) {
                    this.FormulaItemsField = value;
                    this.RaisePropertyChanged("FormulaItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.MergeDimensionItem> MergeDimensionItems {
            get {
                return this.MergeDimensionItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.MergeDimensionItemsField, value) != true)) {
                    this.MergeDimensionItemsField = value;
                    this.RaisePropertyChanged("MergeDimensionItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.QueryRequest> QueryRequests {
            get {
                return this.QueryRequestsField;
            }
            set {
                if ((object.ReferenceEquals(this.QueryRequestsField, value) != true)) {
                    this.QueryRequestsField = value;
                    this.RaisePropertyChanged("QueryRequests");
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
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.SQLQueryRequest))]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryRequest", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class QueryRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessModelIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.FilterItemGroup FilterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ResultObject> ResultObjectsField;
        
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
        public string BusinessModelId {
            get {
                return this.BusinessModelIdField;
            }
            set {
                if ((object.ReferenceEquals(this.BusinessModelIdField, value) != true)) {
                    this.BusinessModelIdField = value;
                    this.RaisePropertyChanged("BusinessModelId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.FilterItemGroup Filter {
            get {
                return this.FilterField;
            }
            set {
                if ((object.ReferenceEquals(this.FilterField, value) != true)) {
                    this.FilterField = value;
                    this.RaisePropertyChanged("Filter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ResultObject> ResultObjects {
            get {
                return this.ResultObjectsField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultObjectsField, value) != true)) {
                    this.ResultObjectsField = value;
                    this.RaisePropertyChanged("ResultObjects");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SQLQueryRequest", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class SQLQueryRequest : UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.QueryRequest {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SelectExpressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TemplateSelectExpressField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelectExpress {
            get {
                return this.SelectExpressField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectExpressField, value) != true)) {
                    this.SelectExpressField = value;
                    this.RaisePropertyChanged("SelectExpress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TemplateSelectExpress {
            get {
                return this.TemplateSelectExpressField;
            }
            set {
                if ((object.ReferenceEquals(this.TemplateSelectExpressField, value) != true)) {
                    this.TemplateSelectExpressField = value;
                    this.RaisePropertyChanged("TemplateSelectExpress");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.FormulaItem))]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResultObject", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class ResultObject : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColumnNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.TypeCodeEnum DataTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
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
        public string ColumnName {
            get {
                return this.ColumnNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ColumnNameField, value) != true)) {
                    this.ColumnNameField = value;
                    this.RaisePropertyChanged("ColumnName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.TypeCodeEnum DataType {
            get {
                return this.DataTypeField;
            }
            set {
                if ((this.DataTypeField.Equals(value) != true)) {
                    this.DataTypeField = value;
                    this.RaisePropertyChanged("DataType");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="FormulaItem", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class FormulaItem : UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ResultObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.CalculateModeEnum CalculateModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExpressField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.CalculateModeEnum CalculateMode {
            get {
                return this.CalculateModeField;
            }
            set {
                if ((this.CalculateModeField.Equals(value) != true)) {
                    this.CalculateModeField = value;
                    this.RaisePropertyChanged("CalculateMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Express {
            get {
                return this.ExpressField;
            }
            set {
                if ((object.ReferenceEquals(this.ExpressField, value) != true)) {
                    this.ExpressField = value;
                    this.RaisePropertyChanged("Express");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MergeDimensionItem", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class MergeDimensionItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PromptNameValue", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class PromptNameValue : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MultiHeader", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class MultiHeader : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TableColumnDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class TableColumnDefinition : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CrossHeaderItem", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class CrossHeaderItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlertDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class AlertDefinition : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RuntimeTotalBlockPage", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class RuntimeTotalBlockPage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RadarDesignItemGroup", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class RadarDesignItemGroup : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CrossMeasureItem", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class CrossMeasureItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FilterItemGroup", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class FilterItemGroup : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.FilterItemObject> FilterItemsField;
        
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
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.FilterItemObject> FilterItems {
            get {
                return this.FilterItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.FilterItemsField, value) != true)) {
                    this.FilterItemsField = value;
                    this.RaisePropertyChanged("FilterItems");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="FilterItemObject", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class FilterItemObject : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConnectionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CubeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayValue1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayValue2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.FilterItemTypeEnum FilterItemTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MDXExpressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ObjectTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OperatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Prompt1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Prompt2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<string> Value1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<string> Value2Field;
        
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
        public string ConnectionId {
            get {
                return this.ConnectionIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ConnectionIdField, value) != true)) {
                    this.ConnectionIdField = value;
                    this.RaisePropertyChanged("ConnectionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CubeName {
            get {
                return this.CubeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CubeNameField, value) != true)) {
                    this.CubeNameField = value;
                    this.RaisePropertyChanged("CubeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayValue1 {
            get {
                return this.DisplayValue1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayValue1Field, value) != true)) {
                    this.DisplayValue1Field = value;
                    this.RaisePropertyChanged("DisplayValue1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayValue2 {
            get {
                return this.DisplayValue2Field;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayValue2Field, value) != true)) {
                    this.DisplayValue2Field = value;
                    this.RaisePropertyChanged("DisplayValue2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.FilterItemTypeEnum FilterItemType {
            get {
                return this.FilterItemTypeField;
            }
            set {
                if ((this.FilterItemTypeField.Equals(value) != true)) {
                    this.FilterItemTypeField = value;
                    this.RaisePropertyChanged("FilterItemType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MDXExpress {
            get {
                return this.MDXExpressField;
            }
            set {
                if ((object.ReferenceEquals(this.MDXExpressField, value) != true)) {
                    this.MDXExpressField = value;
                    this.RaisePropertyChanged("MDXExpress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ObjectType {
            get {
                return this.ObjectTypeField;
            }
            set {
                if ((this.ObjectTypeField.Equals(value) != true)) {
                    this.ObjectTypeField = value;
                    this.RaisePropertyChanged("ObjectType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Operator {
            get {
                return this.OperatorField;
            }
            set {
                if ((this.OperatorField.Equals(value) != true)) {
                    this.OperatorField = value;
                    this.RaisePropertyChanged("Operator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Prompt1 {
            get {
                return this.Prompt1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Prompt1Field, value) != true)) {
                    this.Prompt1Field = value;
                    this.RaisePropertyChanged("Prompt1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Prompt2 {
            get {
                return this.Prompt2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Prompt2Field, value) != true)) {
                    this.Prompt2Field = value;
                    this.RaisePropertyChanged("Prompt2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> Value1 {
            get {
                return this.Value1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Value1Field, value) != true)) {
                    this.Value1Field = value;
                    this.RaisePropertyChanged("Value1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> Value2 {
            get {
                return this.Value2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Value2Field, value) != true)) {
                    this.Value2Field = value;
                    this.RaisePropertyChanged("Value2");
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
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.CommonBlockRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.CrossBlockRequest))]
    [System.Runtime.Serialization.DataContractAttribute(Name="BlockRequest", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class BlockRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdField;
        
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
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CommonBlockRequest", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class CommonBlockRequest : UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.BlockRequest {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.AbstractBlockQueryRow> RowsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.AbstractBlockQueryRow> Rows {
            get {
                return this.RowsField;
            }
            set {
                if ((object.ReferenceEquals(this.RowsField, value) != true)) {
                    this.RowsField = value;
                    this.RaisePropertyChanged("Rows");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CrossBlockRequest", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class CrossBlockRequest : UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.BlockRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BlockFilterItemGroup", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class BlockFilterItemGroup : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.BlockFilterItem> FilterItemsField;
        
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
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.BlockFilterItem> FilterItems {
            get {
                return this.FilterItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.FilterItemsField, value) != true)) {
                    this.FilterItemsField = value;
                    this.RaisePropertyChanged("FilterItems");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderByItem", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class OrderByItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ItemNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderByDirectionField;
        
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
        public string ItemName {
            get {
                return this.ItemNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemNameField, value) != true)) {
                    this.ItemNameField = value;
                    this.RaisePropertyChanged("ItemName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderByDirection {
            get {
                return this.OrderByDirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderByDirectionField, value) != true)) {
                    this.OrderByDirectionField = value;
                    this.RaisePropertyChanged("OrderByDirection");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Ranking", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class Ranking : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BottomCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DimensionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TopCountField;
        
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
        public int BottomCount {
            get {
                return this.BottomCountField;
            }
            set {
                if ((this.BottomCountField.Equals(value) != true)) {
                    this.BottomCountField = value;
                    this.RaisePropertyChanged("BottomCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dimension {
            get {
                return this.DimensionField;
            }
            set {
                if ((object.ReferenceEquals(this.DimensionField, value) != true)) {
                    this.DimensionField = value;
                    this.RaisePropertyChanged("Dimension");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Measure {
            get {
                return this.MeasureField;
            }
            set {
                if ((object.ReferenceEquals(this.MeasureField, value) != true)) {
                    this.MeasureField = value;
                    this.RaisePropertyChanged("Measure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TopCount {
            get {
                return this.TopCountField;
            }
            set {
                if ((this.TopCountField.Equals(value) != true)) {
                    this.TopCountField = value;
                    this.RaisePropertyChanged("TopCount");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="RuntimeReportDocument", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class RuntimeReportDocument : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.FilterItemObject> FilterItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.QueryResponse QueryResponseField;
        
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
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.FilterItemObject> FilterItems {
            get {
                return this.FilterItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.FilterItemsField, value) != true)) {
                    this.FilterItemsField = value;
                    this.RaisePropertyChanged("FilterItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.QueryResponse QueryResponse {
            get {
                return this.QueryResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.QueryResponseField, value) != true)) {
                    this.QueryResponseField = value;
                    this.RaisePropertyChanged("QueryResponse");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryResponse", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class QueryResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.QueryResult> QuerysField;
        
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
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.QueryResult> Querys {
            get {
                return this.QuerysField;
            }
            set {
                if ((object.ReferenceEquals(this.QuerysField, value) != true)) {
                    this.QuerysField = value;
                    this.RaisePropertyChanged("Querys");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryResult", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class QueryResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<string> ColumnsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<System.Collections.ObjectModel.ObservableCollection<string>> RowsField;
        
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
        public System.Collections.ObjectModel.ObservableCollection<string> Columns {
            get {
                return this.ColumnsField;
            }
            set {
                if ((object.ReferenceEquals(this.ColumnsField, value) != true)) {
                    this.ColumnsField = value;
                    this.RaisePropertyChanged("Columns");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Qid {
            get {
                return this.QidField;
            }
            set {
                if ((object.ReferenceEquals(this.QidField, value) != true)) {
                    this.QidField = value;
                    this.RaisePropertyChanged("Qid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<System.Collections.ObjectModel.ObservableCollection<string>> Rows {
            get {
                return this.RowsField;
            }
            set {
                if ((object.ReferenceEquals(this.RowsField, value) != true)) {
                    this.RowsField = value;
                    this.RaisePropertyChanged("Rows");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CrossHeaderTree", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class CrossHeaderTree : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.CrossHeaderTreeItem> ChildrenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<string> MeasuresCaptionField;
        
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
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.CrossHeaderTreeItem> Children {
            get {
                return this.ChildrenField;
            }
            set {
                if ((object.ReferenceEquals(this.ChildrenField, value) != true)) {
                    this.ChildrenField = value;
                    this.RaisePropertyChanged("Children");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Level {
            get {
                return this.LevelField;
            }
            set {
                if ((this.LevelField.Equals(value) != true)) {
                    this.LevelField = value;
                    this.RaisePropertyChanged("Level");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> MeasuresCaption {
            get {
                return this.MeasuresCaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.MeasuresCaptionField, value) != true)) {
                    this.MeasuresCaptionField = value;
                    this.RaisePropertyChanged("MeasuresCaption");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CrossHeaderTreeItem", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class CrossHeaderTreeItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.CrossHeaderTreeItem> ChildrenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ColumnNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueField;
        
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
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.CrossHeaderTreeItem> Children {
            get {
                return this.ChildrenField;
            }
            set {
                if ((object.ReferenceEquals(this.ChildrenField, value) != true)) {
                    this.ChildrenField = value;
                    this.RaisePropertyChanged("Children");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ColumnName {
            get {
                return this.ColumnNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ColumnNameField, value) != true)) {
                    this.ColumnNameField = value;
                    this.RaisePropertyChanged("ColumnName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Level {
            get {
                return this.LevelField;
            }
            set {
                if ((this.LevelField.Equals(value) != true)) {
                    this.LevelField = value;
                    this.RaisePropertyChanged("Level");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TableRowDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class TableRowDefinition : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<string> CellsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDynamicField;
        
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
        public System.Collections.ObjectModel.ObservableCollection<string> Cells {
            get {
                return this.CellsField;
            }
            set {
                if ((object.ReferenceEquals(this.CellsField, value) != true)) {
                    this.CellsField = value;
                    this.RaisePropertyChanged("Cells");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDynamic {
            get {
                return this.IsDynamicField;
            }
            set {
                if ((this.IsDynamicField.Equals(value) != true)) {
                    this.IsDynamicField = value;
                    this.RaisePropertyChanged("IsDynamic");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="PromptValue", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public partial class PromptValue : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaptionField;
        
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
        public string Caption {
            get {
                return this.CaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.CaptionField, value) != true)) {
                    this.CaptionField = value;
                    this.RaisePropertyChanged("Caption");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportBlockTypeEnum", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public enum ReportBlockTypeEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Chart = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoubleYChart = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FixedTable = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CrossTable = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gauge = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Map = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ListBox = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Combobox = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RadarChart = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Image = 9,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeCodeEnum", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public enum TypeCodeEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STR = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DO = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DT = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CalculateModeEnum", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public enum CalculateModeEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Server = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Client = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FilterItemTypeEnum", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public enum FilterItemTypeEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Prompt = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PreCondition = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FilterOperatorEnum", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    public enum FilterOperatorEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        In = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotIn = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Equal = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotEqual = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Begins = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotBegins = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Greater = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GreaterOrEqual = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Less = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LessOrEqual = 9,
    }
    
    /// <summary>
    /// Operator codes of a BlockFilterItem.
    /// </summary>
    public class OperatorEnum {
        
        public const int Equal = 0;
        
        public const int NotEqual = 1;
        
        public const int GreaterThan = 2;
        
        public const int GreaterThanOrEqual = 3;
        
        public const int LessThan = 4;
        
        public const int LessThanOrEqual = 5;
        
        public const int Range = 6;
        
        public const int NotRange = 7;
    }
    
    /// <summary>
    /// Data type codes of a BlockQueryItem.
    /// </summary>
    public class ClientDataType {
        
        public const int STRING_TYPE = 0;
        
        public const int FLOAT_DATE_TYPE = 1;
        
        public const int DATETIME = 2;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WCF.IReportEngineService")]
    public interface IReportEngineService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportEngineService/GetReportDefinition", ReplyAction="http://tempuri.org/IReportEngineService/GetReportDefinitionResponse")]
        UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ReportDefinition GetReportDefinition(string reportId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportEngineService/Calculator", ReplyAction="http://tempuri.org/IReportEngineService/CalculatorResponse")]
        UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.RuntimeReportDocument Calculator(string userName, UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ReportQueryRequest reportQueryRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportEngineService/CreateTempTableData", ReplyAction="http://tempuri.org/IReportEngineService/CreateTempTableDataResponse")]
        void CreateTempTableData(System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.QueryResult> querys, System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.FormulaItem> formulaItems, System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.MergeDimensionItem> mergeDimensionItems, System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.PromptNameValue> promptNameValues, bool isTempTable);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportEngineService/CalculatorBlock", ReplyAction="http://tempuri.org/IReportEngineService/CalculatorBlockResponse")]
        UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.RuntimeBlockPage CalculatorBlock(System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.QueryResult> querys, UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.BlockRequest blockRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IReportEngineService/GetPromptValueList", ReplyAction="http://tempuri.org/IReportEngineService/GetPromptValueListResponse")]
        System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.PromptValue> GetPromptValueList(string connectionId, string objectId, string cubeName, string mdxExpress);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ReportEngineServiceClient : System.ServiceModel.ClientBase<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.IReportEngineService>, UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.IReportEngineService {
        
        public ReportEngineServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ReportDefinition GetReportDefinition(string reportId) {
            return base.Channel.GetReportDefinition(reportId);
        }
        
        public UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.RuntimeReportDocument Calculator(string userName, UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.ReportQueryRequest reportQueryRequest) {
            return base.Channel.Calculator(userName, reportQueryRequest);
        }
        
        public void CreateTempTableData(System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.QueryResult> querys, System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.FormulaItem> formulaItems, System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.MergeDimensionItem> mergeDimensionItems, System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.PromptNameValue> promptNameValues, bool isTempTable) {
            base.Channel.CreateTempTableData(querys, formulaItems, mergeDimensionItems, promptNameValues, isTempTable);
        }
        
        public UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.RuntimeBlockPage CalculatorBlock(System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.QueryResult> querys, UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.BlockRequest blockRequest) {
            return base.Channel.CalculatorBlock(querys, blockRequest);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF.PromptValue> GetPromptValueList(string connectionId, string objectId, string cubeName, string mdxExpress) {
            return base.Channel.GetPromptValueList(connectionId, objectId, cubeName, mdxExpress);
        }
    }
}
