namespace Zenlaria.Shared.Api.Models.Customer
{
    public class AddlInfoDetail
    {
        /// <summary>
        /// Additional Info Id
        /// </summary>
        public uint Id { get; set; }


        /// <summary>
        /// Company Id
        /// </summary>
        public uint CompanyId { get; set; }


        /// <summary>
        /// Customer Id 
        /// </summary>
        public uint? CustomerId { get; set; }


        /// <summary>
        /// Additional Info Option Id 
        /// </summary>
        public uint? OptItemId { get; set; }


        /// <summary>
        /// Has no doc comment; it may be null.
        /// </summary>
        public string TypeName { get; set; }


        /// <summary>
        /// Additional Info Option Number
        /// </summary>
        public uint? Option { get; set; }


        /// <summary>
        /// Additional Info Option Other Reason
        /// </summary>
        public string OtherReason { get; set; }


        /// <summary>
        /// Additional Info Option Date of Response
        /// </summary>
        public DateTime? DateOfResponse { get; set; }


        /// <summary>
        /// Additional Info Option Num Days Response Expires
        /// </summary>
        public uint? NumDaysResponseExpires { get; set; }


        /// <summary>
        /// Additional Info Option Num Times Extended
        /// </summary>
        public uint? NumTimesExtended { get; set; }

        /// <summary>
        /// Shallow copy: the fields are value types, strings or nullable values, so the copy shares
        /// no state that can change.
        /// </summary>
        public AddlInfoDetail Clone()
        {
            return (AddlInfoDetail)this.MemberwiseClone();
        }

    }
}
