/*
 * Checks the programme batches, which cover sessions, presentations, chairs, speakers, tags, tag
 * types, rooms and the tag link batches. These batches keep only the fields that were sent:
 * explicit nulls and zeros count as set, and fields left out stay not set. Some batches are built
 * with object initializers and others with an event id plus entries. The second test builds the
 * GalviTix, GarnoLix and Register variants. It gathers their entries into sequences typed by the
 * shared base Data types, which only compiles if each variant derives from them, and it reads room
 * references through ISynchroRoomExternalReference.
 */
using dalrimex.ExternalSynchro.Core;
using dalrimex.ExternalSynchro.Core.Interfaces;
using dalrimex.ExternalSynchro.Core.Programme;
using GalviTix = dalrimex.ExternalSynchro.Core.Programme.GalviTix;
using GarnoLix = dalrimex.ExternalSynchro.Core.Programme.GarnoLix;
using Register = dalrimex.ExternalSynchro.Core.Programme.Register;

public class ProgrammeTests
{
    [Fact]
    public void Programme_batches_carry_only_the_fields_that_were_sent()
    {
        var eventId = Guid.NewGuid();
        // Here Data is replaced with a new collection expression.
        var sessions = new ExternalSynchroSessionEvent.CreatedOrUpdated
        {
            EventId = eventId, Data = [new() { ExternalReference = "S-1", RoomExternalReference = new(null) }],
        };
        // `Data = { ... }` adds to the list the object already holds, so this needs Data to be
        // non-null on a new batch.
        var presentations = new ExternalSynchroPresentationEvent.CreatedOrUpdated
        {
            Data = { new() { ExternalReference = "PR-1", SessionExternalReference = "S-1", Duration = new(TimeSpan.FromMinutes(20)) } },
        };
        // Order = new(0) counts as set even though the value is zero, so zero is still sent.
        var chairs = new ExternalSynchroChairEvent.CreatedOrUpdated { Data = { new() { SessionExternalReference = "S-1", Order = new(0) } } };
        var speakers = new ExternalSynchroSpeakerEvent.CreatedOrUpdated
        {
            Data = { new() { PresentationExternalReference = "PR-1", Email = new("ada@example.org") } },
        };
        var tags = new ExternalSynchroTagEvent.CreatedOrUpdated
        {
            Data = { new() { ExternalReference = "T-1", TagTypeExternalReference = "TT-1", Label = "AI", FontColor = new(null) } },
        };
        // Tag types, rooms and the tag link batches take the event id and then the entries.
        var tagTypes = new ExternalSynchroTagTypeEvent.CreatedOrUpdated(eventId,
            [new() { ExternalReference = "TT-1", Label = "Topic", Max = new(null) }]);
        var rooms = new ExternalSynchroRoomEvent.CreatedOrUpdated(eventId, [new() { ExternalReference = "R-1", Name = "Hall" }]);
        var sessionTags = new ExternalSynchroSessionTagsEvent.CreatedOrUpdated(eventId,
            [new() { SessionExternalReference = "S-1", TagExternalReferences = ["T-1"] }]);
        // No TagExternalReferences are given here, and the test below checks that they read as an
        // empty list, not null.
        var chairTags = new ExternalSynchroChairTagsEvent.CreatedOrUpdated(eventId,
            [new() { ParticipantExternalReference = "P-1", SessionExternalReference = "S-1" }]);
        var speakerTags = new ExternalSynchroSpeakerTagsEvent.CreatedOrUpdated(eventId,
            [new() { ParticipantExternalReference = "P-1", PresentationExternalReference = "PR-1", TagExternalReferences = ["T-1"] }]);

        var session = Assert.Single(sessions.Data);
        Assert.True(session.RoomExternalReference.IsSet);
        Assert.False(session.Title.IsSet);
        var presentation = Assert.Single(presentations.Data);
        Assert.Equal(TimeSpan.FromMinutes(20), presentation.Duration.Value);
        Assert.False(presentation.StartDate.IsSet);
        var chair = Assert.Single(chairs.Data);
        Assert.True(chair.Order.IsSet);
        Assert.False(chair.ParticipantExternalReference.IsSet);
        var speaker = Assert.Single(speakers.Data);
        Assert.Equal("ada@example.org", speaker.Email.Value);
        // Only Email was given, so Order stays not set.
        Assert.False(speaker.Order.IsSet);
        var tag = Assert.Single(tags.Data);
        Assert.True(tag.FontColor.IsSet);
        Assert.False(tag.BackgroundColor.IsSet);
        var tagType = Assert.Single(tagTypes.Data);
        // Max is sent as null and so counts as set, while Min was left out and is not set.
        Assert.True(tagType.Max.IsSet);
        Assert.False(tagType.Min.IsSet);
        Assert.False(Assert.Single(rooms.Data).Capacity.IsSet);
        Assert.Equal(["T-1"], Assert.Single(sessionTags.Data).TagExternalReferences);
        Assert.Empty(Assert.Single(chairTags.Data).TagExternalReferences);
        // The event id passed to the constructor is kept as EventId.
        Assert.Equal(eventId, speakerTags.EventId);
        Assert.Equal(["T-1"], Assert.Single(speakerTags.Data).TagExternalReferences);
    }

    [Fact]
    public void Each_system_closes_the_programme_batches_and_sessions_expose_their_room()
    {
        // On these system sessions, RoomExternalReference is assigned a plain string rather than
        // through new(...).
        var galviTixSessions = new GalviTix.ExternalSynchroSessionEvent.CreatedOrUpdated
        {
            EventId = Guid.NewGuid(), FormKey = "form", Data = [new() { ExternalReference = "S-1", RoomExternalReference = "R-1" }],
        };
        var registerSessions = new Register.ExternalSynchroSessionEvent.CreatedOrUpdated
        {
            EventId = Guid.NewGuid(), FormKey = "form", Data = [new() { ExternalReference = "S-2", RoomExternalReference = "R-2" }],
        };
        var garnoLixSessions = new GarnoLix.ExternalSynchroSessionEvent.CreatedOrUpdated
        {
            EventId = Guid.NewGuid(), FormKey = "form", Data = [new() { ExternalReference = "S-3" }],
        };
        // Spreading each variant's Data into a base-typed sequence compiles only if every system's
        // entry derives from ExternalSynchroPresentationEventBase.Data.
        IEnumerable<ExternalSynchroPresentationEventBase.Data> presentations =
        [
            .. new GalviTix.ExternalSynchroPresentationEvent.CreatedOrUpdated { Data = [new() { ExternalReference = "PR-1" }] }.Data,
            .. new GarnoLix.ExternalSynchroPresentationEvent.CreatedOrUpdated { Data = [new() { ExternalReference = "PR-1" }] }.Data,
            .. new Register.ExternalSynchroPresentationEvent.CreatedOrUpdated { Data = [new() { ExternalReference = "PR-1" }] }.Data,
        ];
        IEnumerable<ExternalSynchroChairEventBase.Data> chairs =
        [
            .. new GalviTix.ExternalSynchroChairEvent.CreatedOrUpdated { Data = [new() { SessionExternalReference = "S-1" }] }.Data,
            .. new GarnoLix.ExternalSynchroChairEvent.CreatedOrUpdated { Data = [new() { SessionExternalReference = "S-1", Order = 1 }] }.Data,
            .. new Register.ExternalSynchroChairEvent.CreatedOrUpdated { Data = [new() { SessionExternalReference = "S-1", Order = 1 }] }.Data,
        ];
        IEnumerable<ExternalSynchroSpeakerEventBase.Data> speakers =
        [
            .. new GalviTix.ExternalSynchroSpeakerEvent.CreatedOrUpdated { Data = [new() { PresentationExternalReference = "PR-1" }] }.Data,
            .. new GarnoLix.ExternalSynchroSpeakerEvent.CreatedOrUpdated { Data = [new() { PresentationExternalReference = "PR-1" }] }.Data,
            .. new Register.ExternalSynchroSpeakerEvent.CreatedOrUpdated { Data = [new() { PresentationExternalReference = "PR-1", Order = 1 }] }.Data,
        ];
        IEnumerable<ExternalSynchroTagEventBase.Data> tags =
        [
            .. new GalviTix.ExternalSynchroTagEvent.CreatedOrUpdated { Data = [new() { ExternalReference = "T-1" }] }.Data,
            .. new GarnoLix.ExternalSynchroTagEvent.CreatedOrUpdated { Data = [new() { ExternalReference = "T-1" }] }.Data,
            .. new Register.ExternalSynchroTagEvent.CreatedOrUpdated { Data = [new() { ExternalReference = "T-1", FontColor = "#fff" }] }.Data,
        ];

        // Only the GalviTix and Register sessions are gathered as ISynchroRoomExternalReference,
        // and their rooms come back in spread order: R-1 and then R-2.
        IEnumerable<ISynchroRoomExternalReference> rooms = [.. galviTixSessions.Data, .. registerSessions.Data];
        Assert.Equal(["R-1", "R-2"], rooms.Select(s => s.RoomExternalReference));
        // The GarnoLix session was built without a room, and here it is checked only by its
        // reference.
        Assert.Equal("S-3", Assert.Single(garnoLixSessions.Data).ExternalReference);
        // Each sequence holds one entry per system, so the count for the shared reference is 3.
        Assert.Equal(3, presentations.Count(p => p.ExternalReference == "PR-1"));
        Assert.Equal(3, chairs.Count(c => c.SessionExternalReference == "S-1"));
        Assert.Equal(3, speakers.Count(s => s.PresentationExternalReference == "PR-1"));
        Assert.Equal(3, tags.Count(t => t.ExternalReference == "T-1"));
    }
}
