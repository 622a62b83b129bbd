/*
 * Checks the registration batches. Participant entries have Settable fields and custom values that
 * are either one string or a list of strings, held in a OneOf. The test also covers merges,
 * profiles, roles and custom value batches, and contact messages that create, delete, merge and
 * replace roles. It checks the Register variants, which take an operation id. Finally it checks
 * the GalviTix, GarnoLix and Register participant batches, whose entries all derive from one base
 * Data type and keep their own concrete type.
 */
using dalrimex.ExternalSynchro.Core;
using dalrimex.ExternalSynchro.Core.Registration;
using dalrimex.ExternalSynchro.Core.Registration.Contact;
using dalrimex.Participant.Core.Domain.Participants;
using OneOf;
using GalviTix = dalrimex.ExternalSynchro.Core.Registration.GalviTix;
using GarnoLix = dalrimex.ExternalSynchro.Core.Registration.GarnoLix;
using Participants = dalrimex.ExternalSynchro.Core.Registration.Participants;
using Register = dalrimex.ExternalSynchro.Core.Registration.Register;

public class RegistrationTests
{
    [Fact]
    public void Participant_batches_carry_fields_merges_profiles_roles_and_custom_values()
    {
        var participants = new Participants.ExternalSynchroParticipantEvent.CreatedOrUpdated
        {
            EventId = Guid.NewGuid(),
            Data =
            [
                new()
                {
                    // Email is explicitly cleared, and InvitationStatus is built from a cast
                    // because its enum has no named members.
                    ExternalReference = "P-1", Email = new(null),
                    InvitationStatus = new((ParticipantInvitationStatus)1),
                    Values = new(new Dictionary<string, OneOf<string, List<string>>?> { ["diet"] = "vegan" }),
                },
            ],
        };
        // The merge entry points from the old reference P-2 to the final reference P-1.
        var merges = new Participants.ExternalSynchroParticipantMergeEvent.CreatedOrUpdated(Guid.NewGuid(),
            [new() { OldExternalReference = "P-2", FinalExternalReference = "P-1" }]);
        var profiles = new Participants.ExternalSynchroParticipantProfileEvent.CreatedOrUpdated(Guid.NewGuid(),
            [new() { ParticipantExternalReference = "P-1", ProfileExternalReference = "PR-1" }]);
        var roles = new Participants.ExternalSynchroParticipantRolesEvent.CreatedOrUpdated(Guid.NewGuid(),
            [new() { ParticipantExternalReference = "P-1", RoleExternalReferences = ["R-1"] }]);
        // This constructor takes the entries first and the id second, the reverse of the merge,
        // profile and role batches.
        var values = new Participants.ExternalSynchroParticipantCustomFieldValuesEvent.CreatedOrUpdated(
            [new() { ParticipantExternalReference = "P-1", Values = { ["topics"] = ["a", "b"] } }], Guid.NewGuid());

        var participant = Assert.Single(participants.Data);
        Assert.True(participant.Email.IsSet);
        Assert.Null(participant.Email.Value);
        Assert.False(participant.Firstname.IsSet);
        Assert.False(participant.DeletedAt.IsSet);
        // The chain reads the Settable, then the dictionary entry, then unwraps the nullable
        // OneOf. AsT0 reads the string case and would throw if the value held a list.
        Assert.Equal("vegan", participant.Values.Value["diet"]!.Value.AsT0);
        Assert.Equal("P-2", Assert.Single(merges.Data).OldExternalReference);
        Assert.Equal("PR-1", Assert.Single(profiles.Data).ProfileExternalReference);
        Assert.Equal(["R-1"], Assert.Single(roles.Data).RoleExternalReferences);
        // In this batch Values is a plain dictionary, not a Settable.
        Assert.Equal(["a", "b"], Assert.Single(values.Data).Values["topics"]);
    }

    [Fact]
    public void A_participant_entry_holds_single_and_list_custom_values()
    {
        // This participant batch takes the event id, then a form key, then the entries.
        var batch = new ExternalSynchroParticipantEvent.CreatedOrUpdated(Guid.NewGuid(), "form",
        [
            new()
            {
                ExternalReference = "P-1", ContactExternalReference = "C-1",
                Values = { ["diet"] = "vegan", ["topics"] = new List<string> { "a", "b" } },
            },
        ]);

        var values = Assert.Single(batch.Data).Values;
        // IsT0 is true because "diet" holds the single-string case.
        Assert.True(values["diet"].IsT0);
        Assert.Equal(["a", "b"], values["topics"].AsT1);
    }

    [Fact]
    public void Contact_messages_create_delete_merge_and_replace_roles()
    {
        var operationId = Guid.NewGuid();
        // The contact batch takes the operation id, a form key and the contacts, and exposes them
        // through ExternalSynchroContacts.
        var created = new ExternalSynchroContactEvent.CreatedOrUpdated(operationId, "form",
            [new() { ExternalReference = "C-1", Lastname = new("Lovelace") }]);
        // A deletion carries only the references, here C-2.
        var deleted = new ExternalSynchroContactEvent.Deleted(operationId, ["C-2"]);
        var merged = new ExternalSynchroContactEvent.Merged(operationId,
            [new() { ExternalReference = "C-3", MergedToExternalReference = "C-1" }]);
        // No RoleExternalReferences are given, and the test below expects an empty list rather
        // than null.
        var replaced = new ExternalSynchroContactRolesEvent.Replaced(operationId,
            [new() { ContactExternalReference = "C-1" }]);

        var contact = Assert.Single(created.ExternalSynchroContacts);
        Assert.Equal("Lovelace", contact.Lastname.Value);
        Assert.False(contact.Email.IsSet);
        // Values is a Settable on contacts and stays not set when left out.
        Assert.False(contact.Values.IsSet);
        Assert.Equal(["C-2"], deleted.ExternalReferences);
        Assert.Equal("C-1", Assert.Single(merged.ExternalMerges).MergedToExternalReference);
        Assert.Empty(Assert.Single(replaced.RoleAssignments).RoleExternalReferences);
    }

    [Fact]
    public void Register_registration_batches_carry_values_deletions_profiles_and_roles()
    {
        var operationId = Guid.NewGuid();
        // Register custom values take the entries first and the operation id second, which comes
        // back as OperationId.
        var values = new Register.ExternalSynchroCustomFieldValueEvent.CreatedOrUpdated(
            [new() { ParticipantExternalReference = "P-1", Values = { ["topics"] = ["a"] } }], operationId);
        var deletions = new Register.ExternalSynchroParticipantDeleteEvent.CreatedOrUpdated(operationId,
            [new() { ExternalReference = "P-2" }]);
        var profiles = new Register.ExternalSynchroParticipantProfileEvent.CreatedOrUpdated(operationId,
            [new() { ParticipantExternalReference = "P-1", ProfileExternalReference = "PR-1" }]);
        // No roles are listed, so the entry reads back with an empty RoleExternalReferences.
        var roles = new Register.ExternalSynchroParticipantRoleEvent.CreatedOrUpdated(operationId,
            [new() { ParticipantExternalReference = "P-1" }]);

        Assert.Equal(operationId, values.OperationId);
        Assert.Equal(["a"], Assert.Single(values.Data).Values["topics"]);
        Assert.Equal("P-2", Assert.Single(deletions.Data).ExternalReference);
        Assert.Equal("PR-1", Assert.Single(profiles.Data).ProfileExternalReference);
        Assert.Empty(Assert.Single(roles.Data).RoleExternalReferences);
    }

    [Fact]
    public void Each_system_closes_the_participant_batch_over_its_own_entry()
    {
        var galviTix = new GalviTix.ExternalSynchroParticipantEvent.CreatedOrUpdated
        {
            FormKey = "form", Data = [new() { ExternalReference = "P-1" }],
        };
        var garnoLix = new GarnoLix.ExternalSynchroParticipantEvent.CreatedOrUpdated
        {
            FormKey = "form", Data = [new() { ExternalReference = "P-1" }],
        };
        // Only the Register entry has the extra Key member.
        var register = new Register.ExternalSynchroParticipantEvent.CreatedOrUpdated
        {
            FormKey = "form", Data = [new() { ExternalReference = "P-1", Key = "K-1" }],
        };

        // All three systems' entries spread into one base-typed array, which only compiles if each
        // derives from ExternalSynchroParticipantEventBase.Data.
        ExternalSynchroParticipantEventBase.Data[] entries =
            [.. galviTix.Data, .. garnoLix.Data, .. register.Data];
        // ContactExternalReference was never assigned, and in every system it reads as an empty
        // string, not null.
        Assert.All(entries, e => Assert.Equal(("P-1", ""), (e.ExternalReference, e.ContactExternalReference)));
        Assert.Equal("K-1", Assert.Single(register.Data).Key);
        // IsType needs the exact type, so the entry keeps its GalviTix-specific class inside the
        // batch.
        Assert.IsType<GalviTix.ExternalSynchroParticipantEvent.Data>(galviTix.Data.Single());
    }
}
