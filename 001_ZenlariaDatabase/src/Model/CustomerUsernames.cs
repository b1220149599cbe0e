/*
 * Maps a customer id to a username; the initializers only restate the defaults, so a new instance
 * holds zeros and a null username.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    public class CustomerUsernames
    {
        //Id
        [Column("id")]
        public uint Id { get; set; } = 0;

        //CustomerID
        [Column("customer_id")]
        public uint CustomerId { get; set; } = 0;

        //Username
        [Column("username")]
        public string Username { get; set; } = null;

    }
}
