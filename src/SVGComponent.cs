using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace QuaroTro
{
    /// <summary>
    /// This class defines all the attributes for each component inside of the label template.
    /// A component could be a text field, image, barcode, shape, etc.
    /// </summary>
    public class SVGComponent
    {
        private char _templateDelimiter = ';';
        
        // All the XML Attribute names
        private const string AttrLog = "Log";
        private const string AttrBarcodeOut = "BarcodeOut";
        private const string AttrBarcodeIn = "BarcodeIn";
        private const string AttrMaxNumChars = "MaxNumChars";
        private const string AttrDateStyle = "DateStyle";
        private const string AttrBarcodeType = "BarcodeType";
        private const string AttrDataMatrixSize = "DataMatrixSize";
        private const string AttrModuleSize = "ModuleSize";
        private const string AttrEnableCheckBox = "EnableCheckBox";
        private const string AttrEnableEdit = "EnableEdit";
        private const string AttrSlideType = "slideType";
        private const string AttrName = "name";
        private const string AttrCopies = "copies";
        private const string AttrColor = "color";
        private const string AttrPath = "path";
        private const string AttrHeight = "height";
        private const string AttrWidth = "width";
        private const string AttrLocked = "Locked";
        private const string AttrFill = "fill";
        private const string AttrIncrementing = "incrementing";
        private const string AttrPadWithZeros = "padWithZeros";
        private const string AttrMaxValue = "maxValue";
        private const string AttrMinValue = "minValue";

        private const int DefMaxNumChars = -1;
        private const uint Purple = 0x5F00BF;
        private const string DefDateStyle = "MM/dd/yy";
        private readonly TracerST _trace;

        public int InputBarcodeField;
        public int OutputBarcodeField;
        public int LogField;

        private readonly XmlNamespaceManager _namespaces;
        private string _svgString;
        public SVGFieldType FieldType { get; private set; }
        // The generic element that contains it
        public ComponentType ComponentType { get; private set; }
        // The options of the element
        // ColorOption is either a color or some specific text
        public ArrayList ComponentOptions { get; private set; }
        // The type of barcode, eg. Qr Code, Datamatrix, Upc, etc.
        public BarcodeModule.BarcodeImage.BarcodeStyle BarcodeType { get; private set; }
        // The text value if its a text field
        public string Text { get; set; }

        // The name of the element
        public string ComponentID { get; private set; }
        // This is the width of the Textbox in characters
        public int MaxNumberOfChars { get; private set; }
        // The path of the image
        public string CurrentImage { get; set; }
        // If its a colorblock this is the output color value
        public string ColorBlockString { get; set; }
        // This is the index of the image in the ImageSlideOptions
        public int ImageIndex { get; set; }
        // This is the size of the barcode
        public int ModuleSize { get; set; }
        // If its a DataMatrix (2D) barcode this is the size of it
        public BarcodeModule.BarcodeImage.DataMatrixCustomSize DataMatrixCustomSize { get; set; }
        // The starting number if its an incrementing field
        public int StartingValue { get; set; }
        // If its a text option field, this tells which text string was selected, eg. #OptionCopyCount, Mr., Mrs., etc
        public int OptionTextIndex { get; set; }
        // If its a text option field, this tells which of those options of were checked for output
        public bool ComponentChecked { get; set; }
        // This locks the component from being modified by the user after saving slide from the Label "Modify" page
        public bool ComponentLocked { get; private set; }
        // Enables the "Edit" button on the "Modify" page
        public bool EnableEdit { get; private set; }
        // Enables the Checkbox within the Text Field
        public bool EnableCheckBox { get; private set; }
        // Set if this SVG item is visible by default
        public bool Visible { get; private set; }
        
        // If its an incrementing field, this is the Max value
        public int MaxValue { get; private set; }
        // If its an incrementing field, this is the Min value
        public int MinValue { get; private set; }
        // If its an incrementing field and true, that field will increment
        public bool Incrementing { get; private set; }
        // If its an incrementing field and true, that field will pad with zeros
        public bool PadWithZeros { get; private set; }

        //----------------Attributes not set in the XAML file----------------//
        // By default its an image slide, or its color slide or barcode slide
        private int SlideType { get; set; }
        // The default number of copies for this label
        private int Copies { get; set; }
        // The width of the current component
        private int Width { get; set; }
        // The height of the current component
        private int Height { get; set; }
        // The width of the image
        public int ImageWidth { get; private set; }
        // The height of the image
        public int ImageHeight { get; set; }

        // Comes from the GeometryType.Text field
        private string DescriptionString { get; set; }

        // The date format of a date field
        public string DateStyle { get; private set; }

        public SVGComponent(XmlNamespaceManager namespacesIn)
        {
            ComponentOptions = new ArrayList();
            ComponentType = ComponentType.SVGData;
            _trace = TracerST.Instance;
            InputBarcodeField = 0;
            OutputBarcodeField = 0;
            LogField = 0;
            BarcodeType = BarcodeModule.BarcodeImage.BarcodeStyle.DataMatrix; //default is DataMatrix
            MaxNumberOfChars = DefMaxNumChars;
            DateStyle = DefDateStyle;
            SlideType = 0;  //default is manual
            Copies = 0;
            MaxValue = int.MaxValue;
            MinValue = 0;
            Incrementing = false;
            PadWithZeros = false;
            Visible = true;
            _namespaces = namespacesIn;
        }

        // This is a string of the actual element that is in the SVG template file
        public string SVGString
        {
            get { return _svgString; }
            set
            {
                _svgString = value;
                ParseNode();
            }
        }

        // The parsed delimiter from the settings.txt file
        private char TemplateDelimiter
        {
            get { return _templateDelimiter; }
            set { _templateDelimiter = value; }
        }

        public override string ToString()
        {
            string output = "";
            if (String.IsNullOrEmpty(Text))
                output += ComponentType + ": " + ComponentID + ": ??";
            else
            output += ComponentType + ": " + ComponentID + ": " + Text;
            return output;
        }

        /// <summary>
        /// This function parses the inner xml of a single element and puts all the components into their
        /// respected data structures or classes.
        /// </summary>
        private void ParseNode()
        {
            //Create an XmlDocument object
            var parseDoc = new XmlDocument {InnerXml = _svgString};

            // Only rect and ellipse become colour blocks, and only when their desc text holds the
            // #ColorBlock# marker; any other desc leaves them as SVGData, and with no desc at all
            // the SVGData set in the constructor stays.
            if (parseDoc.DocumentElement != null && (parseDoc.DocumentElement.Name == "rect" ||
                                                     parseDoc.DocumentElement.Name == "ellipse"))
            {
                //look at a single Node's attributes
                XmlAttributeCollection attrCollection = parseDoc.DocumentElement.Attributes;
                // The fill is read before the desc is looked at, so ColorBlockString is set even
                // when the shape never becomes a ColorBlock.
                foreach (XmlAttribute attr in attrCollection)
                {
                    if (attr.Name == AttrFill)
                    {
                        ParseFillColor(attr);
                    }
                }

                FieldType = SVGFieldType.rect;
                // The XPath starts with "//", so it searches the whole document parsed from
                // _svgString, not just the children of the root element.
                XmlNode titleNode = parseDoc.DocumentElement.SelectSingleNode("//svg:title", _namespaces);

                if (titleNode != null)
                {
                    //this means the componenet has a title attribute in the .svg file
                    ComponentID = titleNode.InnerText;
                }
                //Select single node
                XmlNode textNode = parseDoc.DocumentElement.SelectSingleNode("//svg:desc", _namespaces);
                if (textNode != null)
                {
                    //this means the user typed the svg includes a desc attribute
                    DescriptionString = textNode.InnerText;
                    if (textNode.InnerText.Contains("#ColorBlock#"))
                    {
                        // Standard attributes are parsed before the type is set, so a malformed
                        // numeric attribute in the desc throws out of ParseNode and the SVGString
                        // setter, and the type is never assigned.
                        ParseStandardAttributes(textNode);
                        ParseVisibleAttributes(textNode, false);
                        ComponentType = ComponentType.Color; //convert a empty svg element into a color block
                        ParseColorOptions(textNode); //parse all attributes in the desc text desc
                    }
                    else
                        ComponentType = ComponentType.SVGData; //convert into an empty svgdata field = nothing does not get printed
                }
            }
            else if (parseDoc.DocumentElement != null && parseDoc.DocumentElement.Name == "text")
            {   //it is a text field
                // StaticText is set first so a text element whose desc has no known marker, or no
                // desc at all, still counts as static text.
                ComponentType = ComponentType.StaticText;
                FieldType = SVGFieldType.text;
                XmlNode textVal = parseDoc.DocumentElement.SelectSingleNode("//svg:tspan", _namespaces);
                if (textVal != null)
                {
                    //sets the value of the text string inside of the text box
                    Text = textVal.InnerText;
                }

                XmlNode titleNode = parseDoc.DocumentElement.SelectSingleNode("//svg:title", _namespaces);
                if (titleNode != null)
                {
                    //this means the componenet has a title attribute in the .svg file
                    ComponentID = titleNode.InnerText;
                }

                XmlNode textNode = parseDoc.DocumentElement.SelectSingleNode("//svg:desc", _namespaces);
                if (textNode != null)
                {
                    //this means the user typed the svg includes a desc attribute
                    DescriptionString = textNode.InnerText;
                    // For text, the standard attributes are parsed for every marker, but
                    // visibility is read only for #StaticText#.
                    ParseStandardAttributes(textNode); //parse all attributes in the desc text desc

                    // The markers are tested with Contains in this order, so a desc holding more
                    // than one marker takes the first match, e.g. #StaticText# wins over #User#.
                    if (textNode.InnerText.Contains("#StaticText#"))
                    {
                        ComponentType = ComponentType.StaticText;
                        ParseVisibleAttributes(textNode, true);
                    }
                    else if (textNode.InnerText.Contains("#User#"))
                        ComponentType = ComponentType.User;
                    else if (textNode.InnerText.Contains("#EditText#"))
                        ComponentType = ComponentType.EditText;
                    else if (textNode.InnerText.Contains("#NumericText#"))
                        ComponentType = ComponentType.NumericText;
                    else if (textNode.InnerText.Contains("#CopyText#"))
                        ComponentType = ComponentType.CopyText;
                    else if (textNode.InnerText.Contains("#CopiesText#"))
                        ComponentType = ComponentType.CopiesText;
                    else if (textNode.InnerText.Contains("#DateText#"))
                        ComponentType = ComponentType.DateText;
                    else if (textNode.InnerText.Contains("#OptionText#"))
                    {
                        ComponentType = ComponentType.OptionText;
                        ParseTextOptions(textNode); //parse all attributes in the desc text desc
                    }
                    else if (textNode.InnerText.Contains("#Placeholder#"))
                        ComponentType = ComponentType.Placeholder;

                    //Figure out which text option the current text string from the labelprinterpro.svg file is referring to
                    foreach (TextOption option in ComponentOptions)
                        if (option.Name == Text)
                            OptionTextIndex = ComponentOptions.IndexOf(option);
                }
            }
            else if (parseDoc.DocumentElement != null && parseDoc.DocumentElement.Name == "image")
            {   //it is an image
                FieldType = SVGFieldType.image;

                XmlNode titleNode = parseDoc.DocumentElement.SelectSingleNode("//svg:title", _namespaces);
                if (titleNode != null)
                {
                    //this means the componenet has a title attribute in the .svg file
                    ComponentID = titleNode.InnerText;
                }

                // Size, href and BarcodeType are read from the image element itself. A BarcodeType
                // in the desc is parsed afterwards and overrides it.
                ParseImageAttributes(parseDoc.DocumentElement);
                XmlNode textNode = parseDoc.DocumentElement.SelectSingleNode("//svg:desc", _namespaces);
                if (textNode != null)
                {
                    //this means the user typed the svg includes a desc attribute
                    DescriptionString = textNode.InnerText;

                    ParseStandardAttributes(textNode); //parse all attributes in the desc text desc
                    ParseVisibleAttributes(textNode, false); //parse all attributes in the desc text desc

                    // This repeats the value already set above; the image type holds whether or
                    // not a desc is present.
                    FieldType = SVGFieldType.image;
                    if (textNode.InnerText.Contains("#Barcode#"))
                        ComponentType = ComponentType.Barcode;
                    else if (textNode.InnerText.Contains("#Image#"))
                    {
                        ComponentType = ComponentType.Image;
                        ParseImageOptions(textNode); //parse all attributes in the desc text desc
                    }

                    //Determine which image is currently displayed by default
                    string current = Path.GetFileName(CurrentImage);
                    // The list is filled only for #Image#. For #Barcode# it stays empty, and
                    // ImageIndex keeps its current value.
                    foreach (ImageOption option in ComponentOptions)
                           if (option.Path == current)
                               ImageIndex = ComponentOptions.IndexOf(option);
                }
            }
            else
            {   //it is a different type of SVG data that Color Label does not support
                FieldType = SVGFieldType.unknown;
                ComponentType = ComponentType.SVGData; //this does nothing if its printed

                // Unsupported elements are never printed, but the title and desc of their direct
                // children are still read so the component keeps a name.
                if (parseDoc.DocumentElement != null)
                    foreach (XmlNode child in parseDoc.DocumentElement.ChildNodes)
                    {
                        if (child.Name == "desc")
                            DescriptionString = child.InnerText;
                        if (child.Name == "title")
                            ComponentID = child.InnerText;
                    }
            }
        }
        
        /// <summary>
        /// Sets the HEX Color value of a shape on the label
        /// </summary>
        /// <param name="attr"></param>
        private void ParseFillColor(XmlAttribute attr)
        {
            int colorHex;
            try
            {
                // "#rrggbb", "#rgb" and colour names are read. Any other fill, such as "none" or
                // "url(#g)", falls back to 0 and gives "000".
                colorHex = System.Drawing.ColorTranslator.FromHtml(attr.Value).ToArgb() & 0xFFFFFF;
            }
            catch (Exception)
            {
                colorHex = 0;
            }

            string colorString = "";
            // This exact purple is kept as a spot colour and encoded as "001", so it never gets an
            // RGB bit pattern.
            if (colorHex == Purple)
                colorString = "001"; //spot color is always added and read back out as 001
            else
            {
                //std color. 
                if ((colorHex & 0xFF0000) > 0)
                    colorString += 1;
                else
                    colorString += 0;
                if ((colorHex & 0x00FF00) > 0)
                    colorString += 1;
                else
                    colorString += 0;
                if ((colorHex & 0x0000FF) > 0)
                    colorString += 1;
                else
                    colorString += 0;
            }
            ColorBlockString = colorString;
        }
        
        /// <summary>
        /// Parses all the dimension/size attributes for an image
        /// </summary>
        /// <param name="componentNode"></param>
        private void ParseImageAttributes(XmlNode componentNode)
        {
            if (componentNode.Attributes != null)
                foreach (XmlAttribute attr in componentNode.Attributes)
                {
                    if (attr.Name == AttrWidth)
                    {
                        try
                        {   //convert the string to an integer
                            ImageWidth = Convert.ToInt32(attr.Value);
                        }
                        catch (Exception e)
                        {
                            // A width that is not an integer, such as "12.5" or "10px", is logged
                            // and taken as 0 instead of stopping the parse.
                            _trace.LogException("Parsing Image Node's width: ", e);
                            ImageWidth = 0; //default width
                        }
                    }
                    // Contains is used so that any attribute name holding xlink:href sets the
                    // image path.
                    if (attr.Name.Contains("xlink:href"))
                    {
                        CurrentImage = attr.Value;
                    }
                    if (attr.Name == AttrHeight)
                    {
                        try
                        {   //convert the string to an integer
                            ImageHeight = Convert.ToInt32(attr.Value);
                        }
                        catch (Exception e)
                        {
                            _trace.LogException("Parsing Image Node's height: ", e);
                            ImageHeight = 0; //default height
                        }
                    }
                    if (attr.Name == AttrBarcodeType)
                    {
                        try
                        {
                            // Enum.Parse is case-sensitive here, so a name with the wrong case
                            // falls back to DataMatrix.
                            BarcodeType = (BarcodeModule.BarcodeImage.BarcodeStyle) Enum.Parse(typeof(BarcodeModule.BarcodeImage.BarcodeStyle), attr.Value);
                        }
                        catch (Exception)
                        {
                            BarcodeType = BarcodeModule.BarcodeImage.BarcodeStyle.DataMatrix; //default is DataMatrix
                        }
                    }
                }
        }

        /// <summary>
        /// Returns the index of the first time this const string is found
        /// else returns -1
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int GetListIndex(string name)
        {
            // This assumes every option is a TextOption. On an image or colour component the cast
            // throws InvalidCastException as soon as there is at least one option.
            for (int i = 0; i < ComponentOptions.Count; i++)
            {
                var choice = (TextOption)ComponentOptions[i];
                if (choice.Name == name)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// returns the image name of a certain choice
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetListOption(int index)
        {
            // An index out of range returns an empty string rather than throwing. The cast needs
            // TextOption entries, the same as GetListIndex.
            if(index >= 0 && index < ComponentOptions.Count)
                return ((TextOption)ComponentOptions[index]).Name;
            else
                return "";
        }

        /// <summary>
        /// Gets the text boxes/ shape /image visibility
        /// </summary>
        /// <param name="nodeIn"></param>
        /// <param name="textfield"></param>
        /// <returns></returns>
        private void ParseVisibleAttributes(XmlNode nodeIn, bool textfield)
        {
            // Visible is set only when HideByDefault is present. Any value other than the exact,
            // case-sensitive "True" makes the component visible. Without the attribute, Visible
            // keeps its value, which is true on a new instance.
            if (nodeIn.Attributes != null)
                foreach (XmlAttribute attr in nodeIn.Attributes)
                    if (attr.Name == "HideByDefault")
                    {
                        if (attr.Value == "True")
                            Visible = false;
                        else
                            Visible = true;
                    }
        }
        
        /// <summary>
        /// Gets all the standard attributes for a single element
        /// </summary>
        /// <param name="nodeIn"></param>
        /// <returns></returns>
        private void ParseStandardAttributes(XmlNode nodeIn)
        {
            if (nodeIn.Attributes != null)
                foreach (XmlAttribute attr in nodeIn.Attributes)
                {
                    if (attr.Name == AttrLog)
                    {
                        // Convert.ToInt16 throws on text that is not a number or is outside the
                        // Int16 range (-32768..32767). None of these conversions are caught, so
                        // one bad value ends the whole parse.
                        LogField = Convert.ToInt16(attr.Value);
                    }
                    if (attr.Name == AttrBarcodeOut)
                    {
                        OutputBarcodeField = Convert.ToInt16(attr.Value);
                    }
                    if (attr.Name == AttrIncrementing)
                    {
                        Incrementing = Convert.ToBoolean(attr.Value);
                    }
                    if (attr.Name == AttrPadWithZeros)
                    {
                        PadWithZeros = Convert.ToBoolean(attr.Value);
                    }
                    if (attr.Name == AttrMaxValue)
                    {
                        // With no maxValue or minValue attribute, the limits stay at the
                        // constructor defaults, 0..int.MaxValue.
                        MaxValue = Convert.ToInt32(attr.Value);
                    }
                    if (attr.Name == AttrMinValue)
                    {
                        MinValue = Convert.ToInt32(attr.Value);
                    }
                    // When both the image element and its desc carry BarcodeType, this later value
                    // wins.
                    if (attr.Name == AttrBarcodeType)
                    {
                        //BarcodeType
                        try
                        {
                            BarcodeType = (BarcodeModule.BarcodeImage.BarcodeStyle) Enum.Parse(typeof(BarcodeModule.BarcodeImage.BarcodeStyle), attr.Value);
                        }
                        catch (Exception)
                        {
                            BarcodeType = BarcodeModule.BarcodeImage.BarcodeStyle.DataMatrix; //default is DataMatrix
                        }
                    }
                    if (attr.Name == AttrDataMatrixSize)
                    {
                        //DataMatrixSize
                        try
                        {
                            // An unknown size name falls back to SquareAuto. Without the
                            // attribute, the property keeps the enum's default value.
                            DataMatrixCustomSize = (BarcodeModule.BarcodeImage.DataMatrixCustomSize) Enum.Parse(typeof(BarcodeModule.BarcodeImage.DataMatrixCustomSize), attr.Value);
                        }
                        catch (Exception)
                        {
                            DataMatrixCustomSize = BarcodeModule.BarcodeImage.DataMatrixCustomSize.SquareAuto; //default is Square Auto
                        }
                    }
                    if (attr.Name == AttrModuleSize)
                    {
                        //ModuleSize
                        ModuleSize = int.Parse(attr.Value);
                    }
                    if (attr.Name == AttrBarcodeIn)
                    {
                        InputBarcodeField = Convert.ToInt16(attr.Value);
                    }
                    // Without this attribute the value stays at -1, the unset default.
                    if (attr.Name == AttrMaxNumChars)
                    {
                        MaxNumberOfChars = Convert.ToInt16(attr.Value);
                    }
                    if (attr.Name == AttrWidth)
                    {
                        Width = Convert.ToInt16(attr.Value);
                    }
                    if (attr.Name == AttrHeight)
                    {
                        Height = Convert.ToInt16(attr.Value);
                    }
                    if (attr.Name == AttrDateStyle)
                    {
                        // The value is stored unchecked; without the attribute it stays
                        // "MM/dd/yy".
                        DateStyle = attr.Value;
                    }
                    if (attr.Name == AttrEnableCheckBox)
                    {
                        // Convert.ToBoolean accepts only "True" or "False" in any case and throws
                        // on anything else, such as "1" or "yes".
                        EnableCheckBox = Convert.ToBoolean(attr.Value);
                    }
                    if (attr.Name == AttrLocked)
                    {
                        ComponentLocked = Convert.ToBoolean(attr.Value);
                    }
                    if (attr.Name == AttrEnableEdit)
                    {
                        EnableEdit = Convert.ToBoolean(attr.Value);
                    }
                }
        }

        /// <summary>
        /// Parses all the options for image type - image list
        /// </summary>
        /// <param name="nodeIn"></param>
        private void ParseImageOptions(XmlNode nodeIn)
        {
            // The "//" search runs over the whole owning document, not only nodeIn. Each child of
            // the list becomes one option, even if it has no name or path.
            XmlNode mainList = nodeIn.SelectSingleNode("//svg:desc_ImageList", _namespaces);
            if (mainList != null)
                foreach (XmlNode data in mainList.ChildNodes)
                {   //inside of desc node
                    var imgOption = new ImageOption();
                    foreach (XmlNode child in data.ChildNodes)
                    {
                        if (child.Name == AttrName)
                            imgOption.Name = child.InnerText;

                        if (child.Name == AttrSlideType)
                        {
                            try
                            {   //convert the string to an integer
                                // A slide type or copies value that fails to convert is logged,
                                // and the option keeps its default of 0.
                                imgOption.SlideType = Convert.ToInt16(child.InnerText);
                            }
                            catch (Exception e)
                            {
                                _trace.LogException("Parsing Color Option Slide Type " + child.InnerText, e);
                            }
                        }
                        
                        if (child.Name == AttrPath)
                        {
                            try
                            {
                                imgOption.Path = child.InnerText.Trim();
                            }
                            catch (Exception e)
                            {
                                _trace.LogException("Parsing Color Option Color " + child.InnerText, e);
                            }
                        }
                        
                        if (child.Name == AttrCopies)
                        {
                            try
                            {
                                imgOption.Copies = Convert.ToInt16(child.InnerText);
                            }
                            catch (Exception e)
                            {
                                _trace.LogException("Parsing Color Option Copies " + child.InnerText, e);
                            }
                        }
                    }
                    // Options are appended in document order. ImageIndex and OptionTextIndex are
                    // positions in this list.
                    ComponentOptions.Add(imgOption);
                }
        }

        /// <summary>
        /// Parses all the attributes in desc text field for type Color
        /// </summary>
        /// <param name="nodeIn"></param>
        private void ParseColorOptions(XmlNode nodeIn)
        {
            // Each child of desc_ShapeList adds one ColorOption, so the list may hold options that
            // have only default values.
            XmlNode mainList = nodeIn.SelectSingleNode("//svg:desc_ShapeList", _namespaces);
            if (mainList != null)
                foreach (XmlNode data in mainList.ChildNodes)
                {   //inside of desc node
                    var colorOptions = new ColorOption();
                    foreach (XmlNode child in data.ChildNodes)
                    {
                        if (child.Name == AttrName)
                        {
                                colorOptions.Name = child.InnerText;
                        }
                        if (child.Name == AttrSlideType)
                        {
                            try
                            {   //convert the string to an integer
                                colorOptions.SlideType = Convert.ToInt16(child.InnerText);
                            }
                            catch (Exception e)
                            {
                                _trace.LogException("Parsing Color Option Slide Type " + child.InnerText, e);
                            }
                        }
                        
                        if (child.Name == AttrColor)
                        {
                            try
                            {
                                //eg.: #CFFCEF
                                string colorName = child.InnerText.Trim().Trim(new[] {'#'});
                                // The '#' and whitespace are removed before base-16 conversion,
                                // e.g. "#CFFCEF" gives 0xCFFCEF. A bad value is logged, and
                                // ColorValue stays 0.
                                colorOptions.ColorValue = Convert.ToUInt32(colorName, 16);
                            }
                            catch (Exception e)
                            {
                                _trace.LogException("Parsing Color Option Color " + child.InnerText, e);
                            }
                        }

                        if (child.Name == AttrCopies)
                        {
                            try
                            {   //convert the string to an integer
                                colorOptions.Copies = Convert.ToInt16(child.InnerText);
                            }
                            catch (Exception e)
                            {
                                _trace.LogException("Parsing Color Option Copies " + child.InnerText, e);
                            }
                        }
                    }
                    ComponentOptions.Add(colorOptions);
                }
        }

        /// <summary>
        /// Parses all the attributes in desc text field for type with text options
        /// </summary>
        /// <param name="nodeIn"></param>
        private void ParseTextOptions(XmlNode nodeIn)
        {
            // Entries are added in document order, so GetListIndex returns the first option with a
            // given name.
            XmlNode mainList = nodeIn.SelectSingleNode("//svg:desc_TextList", _namespaces);
            if (mainList != null)
                foreach (XmlNode data in mainList.ChildNodes)
                {   //inside of desc node
                    var options = new TextOption();
                    foreach (XmlNode child in data.ChildNodes)
                    {
                        if (child.Name == AttrName)
                        {
                            options.Name = child.InnerText;
                        }
                        if (child.Name == AttrSlideType)
                        {
                            try
                            {   //convert the string to an integer
                                options.SlideType = Convert.ToInt16(child.InnerText);
                            }
                            catch (Exception e)
                            {
                                _trace.LogException("Parsing Text Option Slide Type " + child.InnerText, e);
                            }
                        }
                        
                        if (child.Name == AttrCopies)
                        {
                            try
                            {	//convert the string to an integer
                                options.Copies = Convert.ToInt16(child.InnerText);
                            }
                            catch (Exception e)
                            {
                                _trace.LogException("Parsing Text Option Copies " + child.InnerText, e);
                            }
                        }
                    }
                    ComponentOptions.Add(options);
                }
        }
    }

    /// <summary>
    /// Defines a single choice for an element
    /// </summary>
    internal class TextOption
    {
        public string Name { get; set; }//text option name
        public int SlideType { get; set; }//index of the slide to switch to
        public int Copies { get; set; }//slide copies

        public TextOption()
        {
            Name = "";
            SlideType = 0;
            Copies = 0;
        }
    }

    /// <summary>
    /// Defines a single choice for an image element
    /// </summary>
    internal class ImageOption
    {
        public string Name { get; set; }//image name
        public string Path { get; set; }//image path
        public int SlideType { get; set; }//index of the slide to switch to
        public int Copies { get; set; }//slide copies

        public ImageOption()
        {
            Name = "";
            Path = "";
            SlideType = 0;
            Copies = 0;
        }
    }

    /// <summary>
    /// Defines a single choice for a color element
    /// </summary>
    internal class ColorOption
    {
        private string SVGString { get; set; }
        public string Name { get; set; }
        public uint ColorValue { get; set; }
        public int SlideType { get; set; }
        public int Copies { get; set; }

        public ColorOption()
        {
            Name = "";
            SVGString = "";
            SlideType = 0;
            Copies = 0;
            ColorValue = 0;
        }
    }
}
