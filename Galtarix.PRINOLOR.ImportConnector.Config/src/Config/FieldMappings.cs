/*
 * Holds field mappings and finds the first one whose Destination exactly equals a given name.
 */
using System.Collections.Generic;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class FieldMappings : List<FieldMapping>
	{
        public FieldMapping GetIndexField(string destinationFieldName)
        {
             return this.Find((FieldMapping field) => {
                        return field.Destination == destinationFieldName; 
            } );
        }
	}
}
