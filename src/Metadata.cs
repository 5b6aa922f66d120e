/*
 * Registers the designer views for three activities with the workflow designer, so the designer
 * shows them with these custom views. Attributes are collected in a builder and only take effect
 * once the table is added to MetadataStore.
 */
namespace WelvaLix.Activities.DynamicSend.Design
{
    using System.Activities.Presentation.Metadata;
    using System.ComponentModel;

    public class Metadata : IRegisterMetadata
    {
        public void Register()
        {
            AttributeTableBuilder builder = new AttributeTableBuilder();

            builder.AddCustomAttributes(typeof(SendScope), new DesignerAttribute(typeof(SendScopeDesigner)));
            builder.AddCustomAttributes(typeof(BindingScope), new DesignerAttribute(typeof(BindingScopeDesigner)));
            builder.AddCustomAttributes(typeof(SendQueueMessage), new DesignerAttribute(typeof(SendQueueMessageDesigner)));

            System.Type featureAttributeType = System.Type.GetType("System.Activities.Presentation.FeatureAttribute, System.Activities.Presentation, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35");
            System.Type updatableGenericArgumentsFeatureType = System.Type.GetType("System.Activities.Presentation.UpdatableGenericArgumentsFeature, System.Activities.Presentation, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35");

            // CreateTable runs after every AddCustomAttributes call, so that all three designer
            // mappings are in the published table.
            MetadataStore.AddAttributeTable(builder.CreateTable());
        }
    }
}
