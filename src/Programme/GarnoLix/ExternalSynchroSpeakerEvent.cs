namespace dalrimex.ExternalSynchro.Core.Programme.GarnoLix;


/// <include
///     file="Documentation/Programme/GarnoLix/ExternalSynchroSpeakerEvent.xml"
///     path="GarnoLixDoc/declaredTypes/type[@name='ExternalSynchroSpeakerEvent']/documentation/*"/>
public static class ExternalSynchroSpeakerEvent
{
   /// <include
   ///     file="Documentation/Programme/GarnoLix/ExternalSynchroSpeakerEvent.xml"
   ///     path="GarnoLixDoc/declaredTypes/type[@name='ExternalSynchroSpeakerEvent']/members/member[@name='CreatedOrUpdatedR']/documentation/*"/>
   public record CreatedOrUpdated :
      ExternalSynchroSpeakerEventBase.CreatedOrUpdated<Data>
   {
   }

   /// <include
   ///     file="Documentation/Programme/GarnoLix/ExternalSynchroSpeakerEvent.xml"
   ///     path="GarnoLixDoc/declaredTypes/type[@name='ExternalSynchroSpeakerEvent']/members/member[@name='DataR']/documentation/*"/>
   public record Data : ExternalSynchroSpeakerEventBase.Data
   {
   }
}
