using dalrimex.ExternalSynchro.Core;
using dalrimex.ExternalSynchro.Core.Programme;

// A batch of two sessions: the first sends a title and clears its room; the second sends only its
// reference, so every other field stays Undefined and is left as it is on the receiving side.
var batch = new ExternalSynchroSessionEvent.CreatedOrUpdated
{
    EventId = Guid.NewGuid(),
    FormKey = "sessions",
    Data =
    [
        new ExternalSynchroSessionEvent.Data
        {
            ExternalReference = "S-1",
            Title = new Settable<string>("Opening keynote"),
            RoomExternalReference = new Settable<string>(null),
        },
        new ExternalSynchroSessionEvent.Data { ExternalReference = "S-2" },
    ],
};

foreach (var session in batch.Data)
{
    Console.WriteLine($"Session {session.ExternalReference}: title = {Show(session.Title)}, "
        + $"room = {Show(session.RoomExternalReference)}, start date = {Show(session.StartDate)}");
}

var ack = new ExternalSynchroSessionEvent.Ack
{
    CorrelationId = Guid.NewGuid(),
    ErrorMessage = "Room R-9 is unknown",
};
Console.WriteLine(ack);

static string Show<T>(Settable<T> field) =>
    field.IsSet ? field.Value?.ToString() ?? "null" : "Undefined";
