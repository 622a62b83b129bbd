/*
 * Builds a nested registration form (form, section, subsection, field, item), with each level held
 * in a Settable collection, and then drills back down through a form batch.
 */
using dalrimex.ExternalSynchro.Core;
using dalrimex.ExternalSynchro.Core.CustomFields;

public class CustomFieldsTests
{
    [Fact]
    public void A_form_carries_sections_subsections_fields_and_items_through_its_settable_collections()
    {
        var item = new ExternalSynchroItemEvent.Data { ExternalReference = "I-1", FieldExternalReference = "F-1", Key = "yes", Label = "Yes" };
        var choice = new ExternalSynchroFieldEvent.Data
        {
            ExternalReference = "F-1", SubSectionExternalReference = "SS-1", Key = "attend", Label = "Attend",
            Items = new([item]),
        };
        var text = new ExternalSynchroFieldEvent.Data
        {
            ExternalReference = "F-2", SubSectionExternalReference = "SS-1", Key = "note", Label = "Note",
            Items = new(null),
        };
        var subSection = new ExternalSynchroSubSectionEvent.Data
        {
            ExternalReference = "SS-1", SectionExternalReference = "SE-1", Key = "main", Label = "Main",
            Fields = new([choice, text]),
        };
        var section = new ExternalSynchroSectionEvent.Data
        {
            ExternalReference = "SE-1", FormExternalReference = "FO-1", Key = "about", Label = "About",
            SubSections = new([subSection]),
        };
        var form = new ExternalSynchroFormEvent.Data { ExternalReference = "FO-1", Key = "reg", Label = "Registration", Sections = new([section]) };

        var batch = new ExternalSynchroFormEvent.CreatedOrUpdated(Guid.NewGuid(), [form]);

        // Each Assert.Single unwraps one level, and .Value opens that level's Settable collection.
        var fields = Assert.Single(Assert.Single(Assert.Single(batch.Data).Sections.Value).SubSections.Value).Fields.Value;
        // Assert.Same shows the item object passes through every level without being copied.
        Assert.Same(item, Assert.Single(fields.First().Items.Value!));
        Assert.True(fields.Last().Items.IsSet);
        Assert.Null(fields.Last().Items.Value);
        // Rows is never assigned, so it stays not set, while Items is set to null.
        Assert.False(fields.Last().Rows.IsSet);
    }
}
