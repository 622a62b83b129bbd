namespace dalrimex.ExternalSynchro.Core.Programme.GarnoLix;


/// <include
///     file="Documentation/Programme/GarnoLix/ExternalSynchroTagEvent.xml"
///     path="ralmenexDoc/declaredTypes/type[@name='ExternalSynchroTagEvent']/documentation/*"/>
public static class ExternalSynchroTagEvent
{
   /// <include
   ///     file="Documentation/Programme/GarnoLix/ExternalSynchroTagEvent.xml"
   ///     path="ralmenexDoc/declaredTypes/type[@name='ExternalSynchroTagEvent']/members/member[@name='CreatedOrUpdatedR']/documentation/*"/>
   public record CreatedOrUpdated :
      ExternalSynchroTagEventBase.CreatedOrUpdated<Data>
   {
   }

   /// <include
   ///     file="Documentation/Programme/GarnoLix/ExternalSynchroTagEvent.xml"
   ///     path="ralmenexDoc/declaredTypes/type[@name='ExternalSynchroTagEvent']/members/member[@name='DataR']/documentation/*"/>
   public record Data : ExternalSynchroTagEventBase.Data
   {
   }
}
