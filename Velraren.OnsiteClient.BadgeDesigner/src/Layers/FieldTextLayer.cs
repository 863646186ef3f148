/*
 * Text layer bound to an event data field: it stores a BventField and shows a label for it. Both
 * constructors require a non-empty field name.
 */
namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    using System;
    using System.ComponentModel;
    using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
    
    
    internal class FieldTextLayer : Velraren.OnsiteClient.BadgeDesigner.Layers.TextLayer
    {
        
        public FieldTextLayer(string fieldName, string displayName)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                throw new System.ArgumentNullException("fieldName");
            }
            // The name-and-label constructor shows the label unchanged and builds a new BventField
            // from the two strings.
            this.Text = displayName;
            this.Field = new Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField();
            this.Field.DisplayName = displayName;
            this.Field.FieldName = fieldName;
        }
        
        public FieldTextLayer(Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField field)
        {
            if (((field == null) 
                        || string.IsNullOrEmpty(field.FieldName)))
            {
                throw new System.ArgumentNullException("field");
            }
            // Wrapping the display name in braces marks the text as a field placeholder:
            // DisplayName "Company" shows "{Company}".
            this.Text = ("{" 
                        + (field.DisplayName + "}"));
            this.Field = field;
        }
        
        /// <summary>
        /// Hidden from the property grid and settable only by the constructors.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.BventField Field
        {
            get;
            private set;
        }
    }
}
