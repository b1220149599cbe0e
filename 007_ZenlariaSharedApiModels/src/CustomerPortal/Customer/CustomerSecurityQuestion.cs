/*
 * A user's answer to a question id, kept with a salt, an active flag and the id and date of the
 * last modification.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class CustomerSecurityQuestion
{
    public uint Id { get; set; }
    public uint UserId { get; set; }
    public uint QuestionId { get; set; }
    public string? Answer { get; set; }
    public string? Salt { get; set; }
    public bool IsActive { get; set; }
    public uint ModifiedBy { get; set; }
    public DateTime ModifiedDate { get; set; }
}
