/*
 * Declares two property attributes that only store their arguments and do no checks.
 * DORVOLINConditionAttribute records a property name, an operator and a value to compare against.
 * DORVOLINParameterAttribute records a name or a single typed value, plus optional bounds, a
 * default and a local flag. Code that reads these attributes through reflection decides what they
 * mean.
 */
using System;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// AllowMultiple lets one property carry several conditions. Nothing here combines them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public  class DORVOLINConditionAttribute : Attribute
    {
         private string _propteryName = string.Empty;
        private object _propertyValue;
        private DORVOLINPropertyOperator _propertyOperator;
        public string PropertyName
        {
            get { return _propteryName; }
            set { _propteryName = value; }
        }
        public object PropertyValue 
        {
            get { return _propertyValue; }
            set { _propertyValue = value; }
        }
        public DORVOLINPropertyOperator Operator
        {
           get { return _propertyOperator;}
           set { _propertyOperator = value; }
        }


        /// <summary>
        /// The operator comes before the value in the argument list, for example ("Mode", op, 2).
        /// </summary>
        public DORVOLINConditionAttribute(string propteryName,DORVOLINPropertyOperator propertyOperator,object propertyValue)
        {
            _propteryName = propteryName;
            _propertyValue = propertyValue;
            _propertyOperator = propertyOperator;
        }


    }
    [AttributeUsage(AttributeTargets.Property)]
    public class DORVOLINParameterAttribute : Attribute
    {
        private object _minValue;
        private object _maxValue;
        private string _name;
        private int _val;
        private double _value;
        private decimal _valueDec;
        private object _default;
        private bool _local;
        /// <summary>
        /// The bounds are typed as object so they can match the property's own type. They are
        /// stored but never compared here.
        /// </summary>
        public object MinValue {
            get { return _minValue; }
            set { _minValue = value; }
        }
        public object MaxValue {
            get { return _maxValue; }
            set { _maxValue = value; }
            }
        /// <summary>
        /// Each constructor fills only its own field, and the others keep their defaults (null, 0,
        /// 0.0 or 0m). A Val of 0 therefore does not show which constructor ran.
        /// </summary>
        public DORVOLINParameterAttribute(string name) 
        {
            _name = name;
        }
        public string Name { get { return _name; } }
        public DORVOLINParameterAttribute(int val) : base() { _val = val; }
       
        public int Val { get { return _val; } }
        public DORVOLINParameterAttribute(double value):base() { _value = value; }
        /// <summary>
        /// Overload resolution picks the constructor by argument type. An argument of 5 fills Val,
        /// 5.0 fills Value, and "x" fills Name, not Default.
        /// </summary>
        public DORVOLINParameterAttribute(object value) : base() { _default = value; }
        
        public double Value { get { return _value; } }
        public DORVOLINParameterAttribute(decimal value) : base() { _valueDec = value; }
        public decimal ValueDec { get { return _valueDec; } }

        public object Default
        {
            get { return _default;  }
            set { _default = value;  }
        }
        /// <summary>
        /// Local is only stored here.
        /// </summary>
        public bool Local
        {
            get { return _local; }
            set { _local = value; }
        }
    }
}
