using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Cysalix.Data
{
    /// <remarks/>
    [GeneratedCodeAttribute("Xsd2Code", "3.4.0.38968")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public class OrderPosition : EntityBase {

        public const int MinLength = 10;

        public const int MaxLength = 3990;
        
        private string orderNumberField;
        
        private Orderer ordererField;
        
        private Buyer buyerField;
        
        private WorkingArea workingAreaField;
        
        private Lumber lumberField;
        
        private List<GoodsGrade> goodsGradesField;
        
        private SizeGrade sizeGradeField;
        
        private int treetopField;
        
        private int minField;
        
        private int maxField;

        private List<Fix> fixValuesField;
        
        private int toleranceField;
        
        private string enduranceGuidelineField;
        
        private string purposeField;
        
        private List<Contact> contactsField;
        
        private RescuePoint rescuePointField;

        private List<CutPiece> cutPiecesField;
        
        private string managerVersionField;
        
        private RecordStateEnum recordStateField;
        
        private DateTime dateTimeCreatedField;
        
        private DateTime dateTimeSentField;
        
        private DateTime dateTimeRetrievedField;

        private string woodLoggerField;
        
        private bool isCheckedField;
        
        /// <remarks/>
        public OrderPosition() {
            this.cutPiecesField = new List<CutPiece>();
            this.rescuePointField = new RescuePoint();
            this.contactsField = new List<Contact>();
            this.fixValuesField = new List<Fix>();
            this.sizeGradeField = new SizeGrade();
            this.goodsGradesField = new List<GoodsGrade>();
            this.lumberField = new Lumber();
            this.workingAreaField = new WorkingArea();
            this.buyerField = new Buyer();
            this.ordererField = new Orderer();
            this.toleranceField = ((int)(0));
            this.enduranceGuidelineField = "";
            this.purposeField = "";
            this.recordStateField = RecordStateEnum.Sent;
            this.isCheckedField = false;
        }
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string OrderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public Orderer Orderer {
            get {
                return this.ordererField;
            }
            set {
                this.ordererField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public Buyer Buyer {
            get {
                return this.buyerField;
            }
            set {
                this.buyerField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public WorkingArea WorkingArea {
            get {
                return this.workingAreaField;
            }
            set {
                this.workingAreaField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public Lumber Lumber {
            get {
                return this.lumberField;
            }
            set {
                this.lumberField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayAttribute(Order=5)]
        [XmlArrayItemAttribute("GoodsGrade", IsNullable=false)]
        public List<GoodsGrade> GoodsGrades {
            get {
                return this.goodsGradesField;
            }
            set {
                this.goodsGradesField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=6)]
        public SizeGrade SizeGrade {
            get {
                return this.sizeGradeField;
            }
            set {
                this.sizeGradeField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order = 7)]
        public int Treetop {
            get {
                return this.treetopField;
            }
            set {
                this.treetopField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=8)]
        public int Min {
            get {
                return this.minField;
            }
            set {
                this.minField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=9)]
        public int Max {
            get {
                return this.maxField;
            }
            set {
                this.maxField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayAttribute(Order=10)]
        [XmlArrayItemAttribute("Fix", IsNullable=false)]
        public List<Fix> FixValues {
            get {
                return this.fixValuesField;
            }
            set {
                this.fixValuesField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=11)]
        public int Tolerance {
            get {
                return this.toleranceField;
            }
            set {
                this.toleranceField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=12)]
        public string EnduranceGuideline {
            get {
                return this.enduranceGuidelineField;
            }
            set {
                this.enduranceGuidelineField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=13)]
        public string Purpose {
            get {
                return this.purposeField;
            }
            set {
                this.purposeField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayAttribute(Order=14)]
        [XmlArrayItemAttribute("Contact", IsNullable=false)]
        public List<Contact> Contacts {
            get {
                return this.contactsField;
            }
            set {
                this.contactsField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=15)]
        public RescuePoint RescuePoint {
            get {
                return this.rescuePointField;
            }
            set {
                this.rescuePointField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayAttribute(Order=16)]
        [XmlArrayItemAttribute("CutPiece", IsNullable=false)]
        public List<CutPiece> CutPieces {
            get {
                return this.cutPiecesField;
            }
            set {
                this.cutPiecesField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute]
        public string ManagerVersion {
            get {
                return this.managerVersionField;
            }
            set {
                this.managerVersionField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute]
        [DefaultValueAttribute(RecordStateEnum.Sent)]
        public RecordStateEnum RecordState {
            get {
                return this.recordStateField;
            }
            set {
                this.recordStateField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute]
        public DateTime DateTimeCreated {
            get {
                return this.dateTimeCreatedField;
            }
            set {
                this.dateTimeCreatedField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute]
        public DateTime DateTimeSent {
            get {
                return this.dateTimeSentField;
            }
            set {
                this.dateTimeSentField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute]
        public DateTime DateTimeRetrieved {
            get {
                return this.dateTimeRetrievedField;
            }
            set {
                this.dateTimeRetrievedField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute]
        public string WoodLogger {
            get {
                return this.woodLoggerField;
            }
            set {
                this.woodLoggerField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute]
        [DefaultValueAttribute(false)]
        public bool IsChecked {
            get {
                return this.isCheckedField;
            }
            set {
                this.isCheckedField = value;
            }
        }

        #region XmlSerializer

        private static XmlSerializer serializer;
        private static XmlSerializer Serializer {
            get {
                if (serializer == null)
                    serializer = new XmlSerializer(typeof(OrderPosition));
                return serializer;
            }
        }

        public virtual string Serialize() {
            StreamReader streamReader = null;
            MemoryStream memoryStream = null;
            try {
                memoryStream = new MemoryStream();
                // serialize object to XML data in memory
                Serializer.Serialize(memoryStream, this);
                memoryStream.Seek(0, SeekOrigin.Begin);
                // read XML string from MemoryStream
                streamReader = new StreamReader(memoryStream);
                return streamReader.ReadToEnd();                
            }
            finally {
                if (streamReader != null) streamReader.Dispose();
                if (memoryStream != null) memoryStream.Dispose();
            }
        }

        public static bool Deserialize(string xml, out OrderPosition obj, out System.Exception exception) {
            exception = null;
            obj = null;
            try {
                obj = Deserialize(xml);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }

        public static bool Deserialize(string xml, out OrderPosition obj) {
            System.Exception exception = null;
            return Deserialize(xml, out obj, out exception);
        }

        public static OrderPosition Deserialize(string xml) {
            StringReader stringReader = null;
            try {
                stringReader = new StringReader(xml);
                return ((OrderPosition)(Serializer.Deserialize(XmlReader.Create(stringReader))));
            }
            finally {
                if (stringReader != null) stringReader.Dispose();
            }
        }
        #endregion

        #region serializeToXmlFile

        public virtual bool SaveToFile(string fileName, out System.Exception exception) {
            exception = null;
            try {
                SaveToFile(fileName);
                return true;
            }
            catch (System.Exception e) {
                exception = e;
                return false;
            }
        }

        public virtual void SaveToFile(string fileName) {
            StreamWriter streamWriter = null;
            try {
                string xmlString = Serialize();
                FileInfo xmlFile = new FileInfo(fileName);
                streamWriter = xmlFile.CreateText();
                streamWriter.WriteLine(xmlString);
                streamWriter.Close();
            }
            finally {
                if (streamWriter != null) streamWriter.Dispose();
            }
        }

        public static bool LoadFromFile(string fileName, out OrderPosition obj, out System.Exception exception) {
            exception = null;
            obj = null;
            try {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out OrderPosition obj) {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static OrderPosition LoadFromFile(string fileName) {
            FileStream fileStream = null;
            StreamReader streamReader = null;
            try {
                fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                streamReader = new StreamReader(fileStream);
                string xml = streamReader.ReadToEnd();
                streamReader.Close();
                fileStream.Close();
                return Deserialize(xml);
            }
            finally {
                if (fileStream != null) fileStream.Dispose();
                if (streamReader != null) streamReader.Dispose();
            }
        }

        #endregion

        [XmlIgnoreAttribute]
        public string FullXmlFileName { get; private set; }

        public static OrderPosition Deserialize(string xml, string fullXmlFileName) {
            var orderPos = Deserialize(xml);
            orderPos.FullXmlFileName = fullXmlFileName;
            return orderPos;
        }

        public static OrderPosition Load(string fullXmlFileName) {
            OrderPosition orderPosition = null;
            var orderPosXml = new Java.IO.File(fullXmlFileName);
            if (orderPosXml.IsFile) {
                // Read it from the file
                // Uses System.Xml.Serialization.XmlSerializer internally
                orderPosition = OrderPosition.LoadFromFile(fullXmlFileName);
                orderPosition.FullXmlFileName = fullXmlFileName;

                // Link cut pieces and inputs
                foreach (var cutPiece in orderPosition.CutPieces) {
                    cutPiece.OwnerOrderPosition = orderPosition;
                    cutPiece.Inputs.ForEach(_ => _.OwnerCutPiece = cutPiece);
                }
            }

            return orderPosition;
        }

        public void Save() {
            SaveToFile(FullXmlFileName);
        }

        public void Delete() {
            var file = new Java.IO.File(FullXmlFileName);
            file.Delete();
        }

        public static OrderPosition CreateNew() {
            // Magic number: default data for a newly created order position
            var newOrderPosition = new OrderPosition {
                FullXmlFileName = System.IO.Path.Combine(AppHelper.Settings.PathToDataDir, Guid.NewGuid() + ".xml"),
            };
            newOrderPosition.Contacts.Add(Contact.Default);
            newOrderPosition.GoodsGrades.Add(GoodsGrade.None);
            newOrderPosition.SizeGrade = SizeGrade.All;
            newOrderPosition.Min = MinLength;
            newOrderPosition.Max = MaxLength;
            return newOrderPosition;
        }

        public OrderPosition CreateEmptiedCopy() {
            // Deep copy, CutPieces are empty
            // Types are nested deep, this is a quick but memory consuming solution
            var order = Deserialize(Serialize());
            order.CutPieces.Clear();
            order.FullXmlFileName = System.IO.Path.Combine(AppHelper.Settings.PathToDataDir, Guid.NewGuid() + ".xml");
            return order;
        }

        public CutPiece CreateNewCutPiece() {
            var cutPiece = new CutPiece {
                OwnerOrderPosition = this,
            };
            cutPiece.CreateNewInput();
            return cutPiece;
        }

        private void PrepareCutPieceAndInput(CutPiece cutPiece, Input input) {
            input.OwnerCutPiece = cutPiece;
            input.User = AppHelper.DeviceInfo.UserName;
            input.DateTime = System.DateTime.Now;
            input.Note = ((input.Note != null) && ((input.Note = input.Note.Trim()).Length > 0)) ? input.Note : null;

            cutPiece.OwnerOrderPosition = this;
            cutPiece.Inputs.Add(input);
        }

        public void AddCutPiece(CutPiece cutPiece, Input newInput) {
            PrepareCutPieceAndInput(cutPiece, newInput);
            CutPieces.Add(cutPiece);
            AppHelper.Log.Verbose("CutPiece added");
        }

        public void ModifyCutPiece(CutPiece cutPiece, Input modifiedInput) {
            PrepareCutPieceAndInput(cutPiece, modifiedInput);
            AppHelper.Log.Verbose("CutPiece modified");
        }

        public void DeleteCutPiece(CutPiece cutPiece) {
            cutPiece.DeletedByUser = AppHelper.DeviceInfo.UserName;
            cutPiece.DeletedAtDateTime = System.DateTime.Now;
            cutPiece.DeletedAtDateTimeSpecified = true;
            cutPiece.Deleted = true;
            AppHelper.Log.Verbose("CutPiece deleted");
        }
    }
}
