using System;
using System.ComponentModel;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// Describes one VRS engine parameter: the name sent to the engine, its default and, for
    /// numbers, its range. Local parameters are used by the connector and not sent to the engine.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class VRSParameterAttribute : Attribute
    {
        private string _name;

        public VRSParameterAttribute(string name)
        {
            _name = name;
        }

        public string Name { get { return _name; } }
        public object Default { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public bool Local { get; set; }
    }

    /// <summary>
    /// The parameter applies only when the named property compares by Operator with PropertyValue.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class VRSConditionAttribute : Attribute
    {
        public VRSConditionAttribute(string propertyName, VRSPropertyOperator propertyOperator, object propertyValue)
        {
            PropertyName = propertyName;
            Operator = propertyOperator;
            PropertyValue = propertyValue;
        }

        public string PropertyName { get; set; }
        public VRSPropertyOperator Operator { get; set; }
        public object PropertyValue { get; set; }
    }

    public enum VRSPropertyOperator { EQU, NEQ }

    public enum DORVOLINPropertyOperator { EQU, NEQ }

    public enum VRSColorMode
    {
        [Description("Black and white")]
        BlackAndWhite = 0,
        [Description("Gray scale")]
        GrayScale = 1,
        [Description("Color")]
        Color = 2
    }

    public enum VRSBackgroundColor
    {
        [Description("White")]
        White = 0,
        [Description("Black")]
        Black = 1
    }

    public enum VRSFilter
    {
        [Description("None")]
        None = 0,
        [Description("Red")]
        Red = 1,
        [Description("Green")]
        Green = 2,
        [Description("Blue")]
        Blue = 3
    }

    public enum VRSBackgroundSmoothingColor
    {
        [Description("Automatic")]
        Automatic = 0,
        [Description("White")]
        White = 1,
        [Description("Black")]
        Black = 2
    }

    /// <summary>
    /// Output file format; the name is used as the file extension.
    /// </summary>
    public enum VRSFileFormat
    {
        [Description("Same as input")]
        FORMAT_AS_INPUT = -1,
        [Description("TIFF")]
        Tif = 0,
        [Description("JPEG")]
        Jpg = 1,
        [Description("PDF")]
        Pdf = 2
    }
}
