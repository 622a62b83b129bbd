/*
 * Checks message contracts across the whole assembly. Every type named Ack must be correlated by
 * Guid and start with no error message. Entries and batches from different families must also work
 * through the shared interfaces. ISynchroExternalReference gives access to any entry's reference,
 * and IDataMessage gives access to any batch's Data, whether the batch was built by constructor or
 * by initializer.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core;
using dalrimex.ExternalSynchro.Core.CustomFields;
using dalrimex.ExternalSynchro.Core.Interfaces;
using dalrimex.ExternalSynchro.Core.Programme;
using Role = dalrimex.ExternalSynchro.Core.Role;

public class MessagingTests
{
    [Fact]
    public void Every_ack_is_correlated_and_reports_success_until_an_error_is_set()
    {
        // Types are matched by the simple name Ack, so acks nested in every family and namespace
        // are counted.
        var acks = typeof(Settable<>).Assembly.GetTypes().Where(t => t.Name == "Ack").ToList();

        // The count is fixed at 52, so adding or removing an Ack type anywhere makes this test
        // fail until the number is updated.
        Assert.Equal(52, acks.Count);
        Assert.All(acks, type =>
        {
            var ack = Assert.IsAssignableFrom<IAck>(Activator.CreateInstance(type));
            Assert.IsAssignableFrom<CorrelatedByGuid>(ack);
            // A new Ack has no ErrorMessage. By the test's name, that state stands for success.
            Assert.Null(ack.ErrorMessage);
        });
    }

    [Fact]
    public void Any_entry_is_handled_by_its_reference_and_any_batch_by_its_data()
    {
        var item = new ExternalSynchroItemEvent.Data { ExternalReference = "I-1", FieldExternalReference = "F-1", Key = "k", Label = "L" };
        var role = new Role.ExternalSynchroRoleEvent.ExternalSynchroRole { ExternalReference = "R-1", Name = "Chair" };
        var session = new ExternalSynchroSessionEvent.Data { ExternalReference = "S-1" };
        var room = new ExternalSynchroRoomEvent.Data { ExternalReference = "RO-1", Name = "Hall" };

        // Items, roles, sessions and rooms come from four families, and all of them are read
        // through one interface.
        Assert.Equal(["I-1", "R-1", "S-1", "RO-1"], References([item, role, session, room]));
        Assert.Same(item, Assert.Single(DataOf(new ExternalSynchroItemEvent.CreatedOrUpdated(Guid.NewGuid(), [item]))));
        Assert.Same(role, Assert.Single(DataOf(new Role.Register.ExternalSynchroRoleEvent.CreatedOrUpdated([role], 7))));
        Assert.Same(session, Assert.Single(DataOf(new ExternalSynchroSessionEvent.CreatedOrUpdated { Data = [session] })));
    }

    static IEnumerable<string> References(IEnumerable<ISynchroExternalReference> entries) =>
        entries.Select(e => e.ExternalReference);

    /// <summary>
    /// DataOf only accepts an IDataMessage&lt;T&gt;, so each call above also checks at compile time
    /// that the batch implements it.
    /// </summary>
    static IList<T> DataOf<T>(IDataMessage<T> message) => message.Data;
}
