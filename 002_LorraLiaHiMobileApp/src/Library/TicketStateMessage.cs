namespace LorraLia.Hi.WebService.Signals.ChatModels
{
    public class TicketStateMessage
    {
        /// <summary>
        /// VerifyTicketResponse.TicketState: Created (the holder is named), Assigned (not yet
        /// named), Accepted.
        /// </summary>
        public enum TicketStateEnum { Created = 0, Assigned = 1, Accepted = 2 }
    }
}
