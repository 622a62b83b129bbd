/*
 * Checks rules shared by the many batch and entry types. Copying constructors take a snapshot of
 * their input and reject null. Positional constructors keep the exact list they are given. Record
 * `with` copies keep every member. Every nested type with a public parameterless constructor
 * starts with its Settable fields not set and its collections empty. The last rule is found by
 * reflection over the assembly that holds Settable, so any type added there is checked without
 * changing the test.
 */
using System.Collections;
using dalrimex.Bus.Contracts;
using dalrimex.CustomField.Core.Domain.Forms;
using dalrimex.ExternalSynchro.Core;
using dalrimex.ExternalSynchro.Core.Agency;
using dalrimex.ExternalSynchro.Core.CustomFields;
using dalrimex.ExternalSynchro.Core.Programme;
using dalrimex.ExternalSynchro.Core.Registration.Participants;
using dalrimex.Programme.Core.Domain.Activities;
using OneOf;
using RegisterSections = dalrimex.ExternalSynchro.Core.CustomFields.Register;
using Registration = dalrimex.ExternalSynchro.Core.Registration.Register;
using Role = dalrimex.ExternalSynchro.Core.Role;

/// <summary>
/// Aliases such as RegisterSections, Registration and Role separate types that share a simple name
/// across namespaces.
/// </summary>
public class BatchRuleTests
{
    [Fact]
    public void Copying_batches_take_a_snapshot_and_refuse_null_data()
    {
        var id = Guid.NewGuid();
        // Each lambda builds one batch type from an IEnumerable. The code only compiles if that
        // batch implements IDataMessage of the same entry type.
        Snapshot<ExternalSynchroApplicationUserEvent.Data>(d => new ExternalSynchroApplicationUserEvent.CreatedOrUpdated(d));
        Snapshot<ExternalSynchroOperationEvent.Data>(d => new ExternalSynchroOperationEvent.CreatedOrUpdated(d));
        Snapshot<ExternalSynchroOperationPlatformModuleVersionEvent.Data>(d => new ExternalSynchroOperationPlatformModuleVersionEvent.CreatedOrUpdated(d));
        // This constructor takes an IList, so the sequence is cast. Snapshot passes a List<T>, so
        // the cast works, and null casts to null, so the null check is still reached.
        Snapshot<ExternalSynchroFieldEvent.Data>(d => new ExternalSynchroFieldEvent.CreatedOrUpdated(id, (IList<ExternalSynchroFieldEvent.Data>)d!));
        Snapshot<ExternalSynchroFormEvent.Data>(d => new ExternalSynchroFormEvent.CreatedOrUpdated(id, d));
        Snapshot<ExternalSynchroItemEvent.Data>(d => new ExternalSynchroItemEvent.CreatedOrUpdated(id, d));
        Snapshot<ExternalSynchroSectionEvent.Data>(d => new ExternalSynchroSectionEvent.CreatedOrUpdated(id, d));
        Snapshot<ExternalSynchroSubSectionEvent.Data>(d => new ExternalSynchroSubSectionEvent.CreatedOrUpdated(id, d));
        Snapshot<RegisterSections.ExternalSynchroSectionEvent.Data>(d => new RegisterSections.ExternalSynchroSectionEvent.CreatedOrUpdated(id, d));
        Snapshot<Role.ExternalSynchroProfileEvent.Data>(d => new Role.ExternalSynchroProfileEvent.CreatedOrUpdated(id, d));
        // The Register profile and role batches take the entries and then the integer operation
        // id, here 1.
        Snapshot<Role.Register.ExternalSynchroProfileEvent.Data>(d => new Role.Register.ExternalSynchroProfileEvent.CreatedOrUpdated(d, 1));
        Snapshot<Role.ExternalSynchroRoleEvent.ExternalSynchroRole>(d => new Role.Register.ExternalSynchroRoleEvent.CreatedOrUpdated(d, 1));
        // The custom field value batches take the entries first and the id second, the reverse of
        // their neighbours here.
        Snapshot<ExternalSynchroParticipantCustomFieldValuesEvent.Data>(d => new ExternalSynchroParticipantCustomFieldValuesEvent.CreatedOrUpdated(d, id));
        Snapshot<ExternalSynchroParticipantMergeEvent.Data>(d => new ExternalSynchroParticipantMergeEvent.CreatedOrUpdated(id, d));
        Snapshot<ExternalSynchroParticipantProfileEvent.Data>(d => new ExternalSynchroParticipantProfileEvent.CreatedOrUpdated(id, d));
        Snapshot<ExternalSynchroParticipantRolesEvent.Data>(d => new ExternalSynchroParticipantRolesEvent.CreatedOrUpdated(id, d));
        Snapshot<Registration.ExternalSynchroCustomFieldValueEvent.Data>(d => new Registration.ExternalSynchroCustomFieldValueEvent.CreatedOrUpdated(d, id));
        Snapshot<Registration.ExternalSynchroParticipantDeleteEvent.Data>(d => new Registration.ExternalSynchroParticipantDeleteEvent.CreatedOrUpdated(id, d));
        Snapshot<Registration.ExternalSynchroParticipantProfileEvent.Data>(d => new Registration.ExternalSynchroParticipantProfileEvent.CreatedOrUpdated(id, d));
        Snapshot<Registration.ExternalSynchroParticipantRoleEvent.Data>(d => new Registration.ExternalSynchroParticipantRoleEvent.CreatedOrUpdated(id, d));
    }

    /// <summary>
    /// Builds a message from a one-item list and then adds a second item to that list. If the
    /// message only wrapped the list, Data would hold 2 items. Assert.Single passes only if the
    /// constructor copied the list, so 1 item was in and 1 item stays. Building from null must
    /// throw ArgumentNullException.
    /// </summary>
    static void Snapshot<T>(Func<IEnumerable<T>, IDataMessage<T>> build)
    {
        // The entries are default values, null for reference types. Only the count matters here.
        var source = new List<T> { default! };
        var message = build(source);
        source.Add(default!);

        Assert.Single(message.Data);
        Assert.Throws<ArgumentNullException>(() => build(null!));
    }

    [Fact]
    public void Positional_batches_keep_the_very_sequence_passed()
    {
        var clients = new List<ExternalSynchroClientEvent.Data>();
        var tickets = new List<ExternalSynchroTicketEvent.Data>();
        var roles = new List<Role.ExternalSynchroRoleEvent.ExternalSynchroRole>();

        // Assert.Same requires the very same list object. So, unlike the copying batches, later
        // changes to the caller's list show up in these batches.
        Assert.Same(clients, new ExternalSynchroClientEvent.CreatedOrUpdated(clients).Data);
        Assert.Same(tickets, new ExternalSynchroTicketEvent.CreatedOrUpdated(tickets).Data);
        // The role batch exposes its list through ExternalSynchroRoles rather than Data, and it
        // also keeps the exact object.
        Assert.Same(roles, new Role.ExternalSynchroRoleEvent.CreatedOrUpdated(Guid.Empty, roles).ExternalSynchroRoles);
    }

    [Fact]
    public void With_copies_keep_every_member_and_the_correlation()
    {
        // The string "vegan" converts to OneOf<string, List<string>> as its first case.
        var values = new Dictionary<string, OneOf<string, List<string>>> { ["diet"] = "vegan" };
        // Every Settable member is set, so the equality check below compares each member with a
        // real value in it.
        var chair = new ExternalSynchroChairEvent.Data
        {
            SessionExternalReference = "S-1", ParticipantExternalReference = new("P-1"), Order = new(2),
            InvitationStatus = new((ActivityInvitationStatus)1), InvitationExternalReference = new("I-1"),
            Email = new("e"), Firstname = new("f"), Lastname = new("l"), TagExternalReference = new("T-1"), Values = new(values),
        };
        var presentation = new ExternalSynchroPresentationEvent.Data
        {
            ExternalReference = "PR-1", SessionExternalReference = "S-1", AbstractExternalReference = new("A-1"),
            Code = new("C"), Title = new("T"), Order = new(1), StartDate = new(DateTime.UnixEpoch), EndDate = new(DateTime.UnixEpoch),
            Description = new("D"), Duration = new(TimeSpan.FromMinutes(5)), Values = new(values),
        };
        var form = new ExternalSynchroFormEvent.Data
        {
            ExternalReference = "FO-1", Key = "k", Label = "L", Scope = (Scope)1, Order = 3,
            DisplayConfiguration = "{}", Sections = new([]),
        };
        // Only the reference is set here, so Values keeps whatever the object starts with.
        var fieldValues = new ExternalSynchroParticipantCustomFieldValuesEvent.Data { ParticipantExternalReference = "P-1" };
        var ack = new ExternalSynchroParticipantCustomFieldValuesEvent.Ack { CorrelationId = Guid.NewGuid(), ErrorMessage = "failed" };

        // `with { }` makes a shallow copy, and record equality compares member by member. The
        // shared Values dictionary is the same reference in both, so they compare equal.
        Assert.Equal(chair, chair with { });
        Assert.Equal(presentation, presentation with { });
        Assert.Equal(form, form with { });
        // For these entries the test checks only the reference and that Values is the same
        // instance. This shows that the copy shares the collection instead of cloning it.
        var fieldValuesCopy = fieldValues with { };
        Assert.Equal("P-1", fieldValuesCopy.ParticipantExternalReference);
        Assert.Same(fieldValues.Values, fieldValuesCopy.Values);
        // The copied Ack keeps both CorrelationId and ErrorMessage.
        Assert.Equal(ack, ack with { });
    }

    [Fact]
    public void New_entries_and_batches_start_with_empty_collections_and_undefined_fields()
    {
        // Picks every nested, non-abstract type with a public parameterless constructor. That
        // covers entries, batches and acks alike.
        var types = typeof(Settable<>).Assembly.GetTypes()
            .Where(t => t.IsNested && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
            .ToList();

        // Fails if the filter finds no types, which would otherwise let the loop pass with nothing
        // checked.
        Assert.NotEmpty(types);
        foreach (var type in types)
        {
            var instance = Activator.CreateInstance(type);
            foreach (var property in type.GetProperties())
            {
                var value = property.GetValue(instance);
                // A Settable is recognised by its generic definition. IsSet is read through
                // reflection because the type argument is not known here.
                if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(Settable<>))
                    Assert.False((bool)property.PropertyType.GetProperty("IsSet")!.GetValue(value)!, $"{type.FullName}.{property.Name}");
                else if (property.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
                    Assert.Empty(Assert.IsAssignableFrom<IEnumerable>(value));
            }
        }
    }
}
