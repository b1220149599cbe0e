/*
 * Carries a command string with its session Guid, uint company, user, customer and other ids, plus
 * ts, signature, module and checksonly values. The properties keep these lowercase spellings, so
 * code that maps them by name must match them exactly.
 */
namespace Zenlaria.Shared.Api.Models;

using global::System;

public class ProtocolHandlerCommandModel
{
    public  Guid  sessionId { get; set; }
    public  string   cmd { get; set; }
    public  uint     companyId { get; set; }
    public  uint     userId { get; set; }
    public  uint     customerId { get; set; }
    public  uint     hdrId { get; set; }
    public  uint     transId { get; set; }
    public  string   dsUrl { get; set; }
    public  string   device { get; set; }
    public  int      ts { get; set; }
    public  string   signature { get; set; }
    public  string   module { get; set; }
    public  int      checksonly { get; set; }
}
