/*
 * Checks that the abstract, agency and role batch messages hold the entries they are built from.
 * Optional fields are wrapped in Settable, which keeps "sent as null" (IsSet true, Value null)
 * apart from "not sent" (IsSet false). Abstract and role batches take an event id and then the
 * entries, while agency batches take only the entries. The role test also checks that the Register
 * variants turn an integer operation id into the text OperationExternalReference, and that one of
 * them can reuse the entry list of a plain role batch.
 */
using dalrimex.Agency.Core.Domain.Tickets;
using dalrimex.ExternalSynchro.Core;
using dalrimex.ExternalSynchro.Core.Abstracts;
using dalrimex.ExternalSynchro.Core.Agency;
using Role = dalrimex.ExternalSynchro.Core.Role;

public class AbstractsAgencyRoleTests
{
    [Fact]
    public void A_submission_batch_applies_only_the_fields_that_were_sent()
    {
        // The abstract batch constructor takes the event id first and then the list of entries.
        var batch = new ExternalSynchroAbstractEvent.CreatedOrUpdated(Guid.NewGuid(),
        [
            new()
            {
                // Number and Title take plain values, while ThemeExternalReference and EmbargoDate
                // are Settable. new(null) marks EmbargoDate as sent but cleared.
                ExternalReference = "A-1", Number = "12", Title = "On synchrony",
                ThemeExternalReference = new("T-1"), EmbargoDate = new(null),
            },
        ]);

        var submission = Assert.Single(batch.Data);
        Assert.Equal("T-1", submission.ThemeExternalReference.Value);
        // The explicit null counts as set. This is how a receiver can tell a request to clear the
        // field from a field that was never sent.
        Assert.True(submission.EmbargoDate.IsSet);
        Assert.Null(submission.EmbargoDate.Value);
        // None of these Settable fields is named in the initializer, so each one stays not set.
        Assert.False(submission.CategoryExternalReference.IsSet);
        Assert.False(submission.TypeExternalReference.IsSet);
        Assert.False(submission.RedefinitionTypeExternalReference.IsSet);
        Assert.False(submission.NewAttributedNumber.IsSet);
        Assert.False(submission.DepositaryExternalReference.IsSet);
    }

    [Fact]
    public void The_submission_families_carry_their_entries_and_links()
    {
        var eventId = Guid.NewGuid();
        // All three link batches share one eventId, so their references point into the same event.
        var keywords = new ExternalSynchroAbstractKeywordsEvent.CreatedOrUpdated(eventId,
            [new() { AbstractExternalReference = "A-1", KeywordExternalReferences = ["K-1"] }]);
        var themeKeywords = new ExternalSynchroThemeKeywordsEvent.CreatedOrUpdated(eventId,
            [new() { ThemeExternalReference = "T-1", KeywordExternalReferences = ["K-1"] }]);
        var coAuthors = new ExternalSynchroCoAuthorEvent.CreatedOrUpdated(eventId,
            [new() { ExternalReference = "CA-1", AbstractExternalReference = "A-1", IsPrincipal = true }]);
        // The array is typed as the shared interface, so the code only compiles if each of the
        // five Data types implements ISynchroExternalReference.
        var entries = new dalrimex.ExternalSynchro.Core.Interfaces.ISynchroExternalReference[]
        {
            new ExternalSynchroKeywordEvent.Data { ExternalReference = "K-1", Name = "Sync" },
            new ExternalSynchroCategoryEvent.Data { ExternalReference = "C-1", Name = "Poster" },
            new ExternalSynchroDepositaryEvent.Data { ExternalReference = "D-1", Email = "d@example.org" },
            new ExternalSynchroThemeEvent.Data { ExternalReference = "T-1", Name = "Timing" },
            new ExternalSynchroTypeEvent.Data { ExternalReference = "TY-1", Name = "Oral", Order = 1 },
        };

        Assert.Equal(["K-1"], Assert.Single(keywords.Data).KeywordExternalReferences);
        Assert.Equal("T-1", Assert.Single(themeKeywords.Data).ThemeExternalReference);
        Assert.Equal("A-1", Assert.Single(coAuthors.Data).AbstractExternalReference);
        // Select keeps the array order, so the expected list must match the order in which the
        // entries were declared.
        Assert.Equal(["K-1", "C-1", "D-1", "T-1", "TY-1"], entries.Select(e => e.ExternalReference));
    }

    [Fact]
    public void Agency_batches_carry_users_clients_operations_modules_and_tickets()
    {
        // Agency batches take only the entry list and no event id. FirstName is set, while
        // LastName is left unset on purpose.
        var users = new ExternalSynchroApplicationUserEvent.CreatedOrUpdated(
            [new() { Email = "ada@example.org", Culture = "en-GB", FirstName = new("Ada") }]);
        var operations = new ExternalSynchroOperationEvent.CreatedOrUpdated(
        [
            new()
            {
                // ArchivalDate is sent as an explicit null. Place and StartDate are not given.
                ExternalReference = "O-1", Key = "k", Reference = "r", Name = "Congress",
                ClientExternalReference = "CL-1", Culture = "fr-FR", TimeZone = "Europe/Paris",
                ArchivalDate = new(null),
            },
        ]);
        var modules = new ExternalSynchroOperationPlatformModuleVersionEvent.CreatedOrUpdated(
            [new() { OperationExternalReference = "O-1", PlatformModuleVersionId = Guid.NewGuid(), Configuration = new("{}") }]);
        var clients = new ExternalSynchroClientEvent.CreatedOrUpdated(
            [new ExternalSynchroClientEvent.Data { ExternalReference = "CL-1", Key = "acme", FullName = "Acme" }]);
        var tickets = new ExternalSynchroTicketEvent.CreatedOrUpdated(
            [new ExternalSynchroTicketEvent.Data { ExternalReference = "TK-1", Title = "Badge", Status = (TicketStatus)1 }]);

        var user = Assert.Single(users.Data);
        Assert.Equal("Ada", user.FirstName.Value);
        Assert.False(user.LastName.IsSet);
        var operation = Assert.Single(operations.Data);
        Assert.True(operation.ArchivalDate.IsSet);
        Assert.False(operation.Place.IsSet);
        // StartDate is a plain DateTime and not a Settable, so leaving it out gives
        // DateTime.MinValue rather than "not set".
        Assert.Equal(DateTime.MinValue, operation.StartDate);
        var module = Assert.Single(modules.Data);
        Assert.Equal("{}", module.Configuration.Value);
        // Only Configuration was given, so the second Settable, ReplicationConfiguration, is still
        // not set.
        Assert.False(module.ReplicationConfiguration.IsSet);
        Assert.Equal("acme", Assert.Single(clients.Data).Key);
        // OperationId was never assigned, so it stays at Guid.Empty.
        Assert.Equal(Guid.Empty, Assert.Single(tickets.Data).OperationId);
    }

    [Fact]
    public void Role_batches_and_their_register_variants_turn_the_operation_id_into_text()
    {
        var profiles = new Role.ExternalSynchroProfileEvent.CreatedOrUpdated(Guid.NewGuid(),
            [new() { ExternalReference = "P-1", Name = "Speaker" }]);
        var roles = new Role.ExternalSynchroRoleEvent.CreatedOrUpdated(Guid.NewGuid(),
            [new() { ExternalReference = "R-1", Name = "Chair" }]);

        // The Register variant puts the entries first and the integer operation id second, the
        // reverse of the plain role batches.
        var registerProfiles = new Role.Register.ExternalSynchroProfileEvent.CreatedOrUpdated(
            [new() { ExternalReference = "P-1", Code = "SPK" }], 42);
        // The plain role batch exposes its entries through ExternalSynchroRoles, and that same
        // sequence is passed into the Register variant here.
        var registerRoles = new Role.Register.ExternalSynchroRoleEvent.CreatedOrUpdated(roles.ExternalSynchroRoles, 42);

        Assert.Equal("Speaker", Assert.Single(profiles.Data).Name);
        // The integer 42 comes back as the string "42" in OperationExternalReference.
        Assert.Equal("42", registerProfiles.OperationExternalReference);
        Assert.Equal("SPK", Assert.Single(registerProfiles.Data).Code);
        Assert.Equal("42", registerRoles.OperationExternalReference);
        // This compares the two sequences item by item, which shows the Register batch holds the
        // same roles it was given.
        Assert.Equal(roles.ExternalSynchroRoles, registerRoles.Data);
    }
}
