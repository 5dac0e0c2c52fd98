namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TableBlockDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    [System.SerializableAttribute()]
    public class TableBlockDefinition : ReportBlockDefinition {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<AlertDefinition> AlertingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<TableColumnDefinition> ColumnsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DisplayRowsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GroupBy GroupByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HeaderHiddenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HiddenGrandTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MultiHeader MultiHeaderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<TableRowDefinition> RowsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<AlertDefinition> Alertings {
            get {
                return this.AlertingsField;
            }
            set {
                if ((object.ReferenceEquals(this.AlertingsField, value) != true)) {
                    this.AlertingsField = value;
                    this.RaisePropertyChanged("Alertings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TableColumnDefinition> Columns {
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
        public int DisplayRows {
            get {
                return this.DisplayRowsField;
            }
            set {
                if ((this.DisplayRowsField.Equals(value) != true)) {
                    this.DisplayRowsField = value;
                    this.RaisePropertyChanged("DisplayRows");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GroupBy GroupBy {
            get {
                return this.GroupByField;
            }
            set {
                if ((object.ReferenceEquals(this.GroupByField, value) != true)) {
                    this.GroupByField = value;
                    this.RaisePropertyChanged("GroupBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HeaderHidden {
            get {
                return this.HeaderHiddenField;
            }
            set {
                if ((this.HeaderHiddenField.Equals(value) != true)) {
                    this.HeaderHiddenField = value;
                    this.RaisePropertyChanged("HeaderHidden");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HiddenGrandTotal {
            get {
                return this.HiddenGrandTotalField;
            }
            set {
                if ((this.HiddenGrandTotalField.Equals(value) != true)) {
                    this.HiddenGrandTotalField = value;
                    this.RaisePropertyChanged("HiddenGrandTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MultiHeader MultiHeader {
            get {
                return this.MultiHeaderField;
            }
            set {
                if ((object.ReferenceEquals(this.MultiHeaderField, value) != true)) {
                    this.MultiHeaderField = value;
                    this.RaisePropertyChanged("MultiHeader");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TableRowDefinition> Rows {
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CrossTableBlockDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    [System.SerializableAttribute()]
    public class CrossTableBlockDefinition : ReportBlockDefinition {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<AlertDefinition> AlertingsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<CrossHeaderItem> ColumnHeaderField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ColumnHeaderHiddenField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<TableColumnDefinition> ColumnsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DisplayRowsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MeasureOnRowsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<CrossMeasureItem> MeasuresField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MultiHeader MultiColumnHeaderField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MultiHeader MultiRowHeaderField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<CrossHeaderItem> RowHeaderField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RowHeaderHiddenField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<TableRowDefinition> RowsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowColumnGrandTotalField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowColumnSubTotalField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowRowGrandTotalField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowRowSubTotalField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<AlertDefinition> Alertings {
            get {
                return this.AlertingsField;
            }
            set {
                if ((object.ReferenceEquals(this.AlertingsField, value) != true)) {
                    this.AlertingsField = value;
                    this.RaisePropertyChanged("Alertings");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CrossHeaderItem> ColumnHeader {
            get {
                return this.ColumnHeaderField;
            }
            set {
                if ((object.ReferenceEquals(this.ColumnHeaderField, value) != true)) {
                    this.ColumnHeaderField = value;
                    this.RaisePropertyChanged("ColumnHeader");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ColumnHeaderHidden {
            get {
                return this.ColumnHeaderHiddenField;
            }
            set {
                if ((this.ColumnHeaderHiddenField.Equals(value) != true)) {
                    this.ColumnHeaderHiddenField = value;
                    this.RaisePropertyChanged("ColumnHeaderHidden");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TableColumnDefinition> Columns {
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
        public int DisplayRows {
            get {
                return this.DisplayRowsField;
            }
            set {
                if ((this.DisplayRowsField.Equals(value) != true)) {
                    this.DisplayRowsField = value;
                    this.RaisePropertyChanged("DisplayRows");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MeasureOnRows {
            get {
                return this.MeasureOnRowsField;
            }
            set {
                if ((this.MeasureOnRowsField.Equals(value) != true)) {
                    this.MeasureOnRowsField = value;
                    this.RaisePropertyChanged("MeasureOnRows");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CrossMeasureItem> Measures {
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
        public MultiHeader MultiColumnHeader {
            get {
                return this.MultiColumnHeaderField;
            }
            set {
                if ((object.ReferenceEquals(this.MultiColumnHeaderField, value) != true)) {
                    this.MultiColumnHeaderField = value;
                    this.RaisePropertyChanged("MultiColumnHeader");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MultiHeader MultiRowHeader {
            get {
                return this.MultiRowHeaderField;
            }
            set {
                if ((object.ReferenceEquals(this.MultiRowHeaderField, value) != true)) {
                    this.MultiRowHeaderField = value;
                    this.RaisePropertyChanged("MultiRowHeader");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CrossHeaderItem> RowHeader {
            get {
                return this.RowHeaderField;
            }
            set {
                if ((object.ReferenceEquals(this.RowHeaderField, value) != true)) {
                    this.RowHeaderField = value;
                    this.RaisePropertyChanged("RowHeader");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RowHeaderHidden {
            get {
                return this.RowHeaderHiddenField;
            }
            set {
                if ((this.RowHeaderHiddenField.Equals(value) != true)) {
                    this.RowHeaderHiddenField = value;
                    this.RaisePropertyChanged("RowHeaderHidden");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TableRowDefinition> Rows {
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowColumnGrandTotal {
            get {
                return this.ShowColumnGrandTotalField;
            }
            set {
                if ((this.ShowColumnGrandTotalField.Equals(value) != true)) {
                    this.ShowColumnGrandTotalField = value;
                    this.RaisePropertyChanged("ShowColumnGrandTotal");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowColumnSubTotal {
            get {
                return this.ShowColumnSubTotalField;
            }
            set {
                if ((this.ShowColumnSubTotalField.Equals(value) != true)) {
                    this.ShowColumnSubTotalField = value;
                    this.RaisePropertyChanged("ShowColumnSubTotal");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowRowGrandTotal {
            get {
                return this.ShowRowGrandTotalField;
            }
            set {
                if ((this.ShowRowGrandTotalField.Equals(value) != true)) {
                    this.ShowRowGrandTotalField = value;
                    this.RaisePropertyChanged("ShowRowGrandTotal");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowRowSubTotal {
            get {
                return this.ShowRowSubTotalField;
            }
            set {
                if ((this.ShowRowSubTotalField.Equals(value) != true)) {
                    this.ShowRowSubTotalField = value;
                    this.RaisePropertyChanged("ShowRowSubTotal");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImageBlockDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    [System.SerializableAttribute()]
    public class ImageBlockDefinition : ReportBlockDefinition {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HyperlinkField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImageContentField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Hyperlink {
            get {
                return this.HyperlinkField;
            }
            set {
                if ((object.ReferenceEquals(this.HyperlinkField, value) != true)) {
                    this.HyperlinkField = value;
                    this.RaisePropertyChanged("Hyperlink");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImageContent {
            get {
                return this.ImageContentField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageContentField, value) != true)) {
                    this.ImageContentField = value;
                    this.RaisePropertyChanged("ImageContent");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GaugeBlockDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    [System.SerializableAttribute()]
    public class GaugeBlockDefinition : ReportBlockDefinition {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AlertEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AlertTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayIndexNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FormatTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LinkReportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Measure1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Measure2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<string> RelativeBlocksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelativeDimensionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelativeMeasureField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Value1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Value2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Value3Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Value4Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ValueTypeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlertEnabled {
            get {
                return this.AlertEnabledField;
            }
            set {
                if ((this.AlertEnabledField.Equals(value) != true)) {
                    this.AlertEnabledField = value;
                    this.RaisePropertyChanged("AlertEnabled");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AlertType {
            get {
                return this.AlertTypeField;
            }
            set {
                if ((this.AlertTypeField.Equals(value) != true)) {
                    this.AlertTypeField = value;
                    this.RaisePropertyChanged("AlertType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayIndexName {
            get {
                return this.DisplayIndexNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayIndexNameField, value) != true)) {
                    this.DisplayIndexNameField = value;
                    this.RaisePropertyChanged("DisplayIndexName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FormatType {
            get {
                return this.FormatTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.FormatTypeField, value) != true)) {
                    this.FormatTypeField = value;
                    this.RaisePropertyChanged("FormatType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkReport {
            get {
                return this.LinkReportField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkReportField, value) != true)) {
                    this.LinkReportField = value;
                    this.RaisePropertyChanged("LinkReport");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Measure1 {
            get {
                return this.Measure1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Measure1Field, value) != true)) {
                    this.Measure1Field = value;
                    this.RaisePropertyChanged("Measure1");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Measure2 {
            get {
                return this.Measure2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Measure2Field, value) != true)) {
                    this.Measure2Field = value;
                    this.RaisePropertyChanged("Measure2");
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
        public string RelativeDimension {
            get {
                return this.RelativeDimensionField;
            }
            set {
                if ((object.ReferenceEquals(this.RelativeDimensionField, value) != true)) {
                    this.RelativeDimensionField = value;
                    this.RaisePropertyChanged("RelativeDimension");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelativeMeasure {
            get {
                return this.RelativeMeasureField;
            }
            set {
                if ((object.ReferenceEquals(this.RelativeMeasureField, value) != true)) {
                    this.RelativeMeasureField = value;
                    this.RaisePropertyChanged("RelativeMeasure");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Value1 {
            get {
                return this.Value1Field;
            }
            set {
                if ((this.Value1Field.Equals(value) != true)) {
                    this.Value1Field = value;
                    this.RaisePropertyChanged("Value1");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Value2 {
            get {
                return this.Value2Field;
            }
            set {
                if ((this.Value2Field.Equals(value) != true)) {
                    this.Value2Field = value;
                    this.RaisePropertyChanged("Value2");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Value3 {
            get {
                return this.Value3Field;
            }
            set {
                if ((this.Value3Field.Equals(value) != true)) {
                    this.Value3Field = value;
                    this.RaisePropertyChanged("Value3");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Value4 {
            get {
                return this.Value4Field;
            }
            set {
                if ((this.Value4Field.Equals(value) != true)) {
                    this.Value4Field = value;
                    this.RaisePropertyChanged("Value4");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ValueType {
            get {
                return this.ValueTypeField;
            }
            set {
                if ((this.ValueTypeField.Equals(value) != true)) {
                    this.ValueTypeField = value;
                    this.RaisePropertyChanged("ValueType");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MapBlockDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    [System.SerializableAttribute()]
    public class MapBlockDefinition : ReportBlockDefinition {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DimensionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<string> RelativeBlocksField;
        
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ListBoxBlockDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    [System.SerializableAttribute()]
    public class ListBoxBlockDefinition : ReportBlockDefinition {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ColumnWidthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ColumnsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DimensionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<string> RelativeBlocksField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ColumnWidth {
            get {
                return this.ColumnWidthField;
            }
            set {
                if ((this.ColumnWidthField.Equals(value) != true)) {
                    this.ColumnWidthField = value;
                    this.RaisePropertyChanged("ColumnWidth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Columns {
            get {
                return this.ColumnsField;
            }
            set {
                if ((this.ColumnsField.Equals(value) != true)) {
                    this.ColumnsField = value;
                    this.RaisePropertyChanged("Columns");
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComboboxBlockDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    [System.SerializableAttribute()]
    public class ComboboxBlockDefinition : ReportBlockDefinition {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DimensionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<string> RelativeBlocksField;
        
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RadarChartBlockDefinition", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    [System.SerializableAttribute()]
    public class RadarChartBlockDefinition : ReportBlockDefinition {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<RadarDesignItemGroup> ItemGroupsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RadarDesignItemGroup> ItemGroups {
            get {
                return this.ItemGroupsField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemGroupsField, value) != true)) {
                    this.ItemGroupsField = value;
                    this.RaisePropertyChanged("ItemGroups");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GroupBy", Namespace="http://schemas.datacontract.org/2004/07/UFIDA.BI.ReportEngine")]
    [System.SerializableAttribute()]
    public class GroupBy : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<string> ItemsField;
        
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
        public System.Collections.ObjectModel.ObservableCollection<string> Items {
            get {
                return this.ItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemsField, value) != true)) {
                    this.ItemsField = value;
                    this.RaisePropertyChanged("Items");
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
}
