// Stand-in for the LMS API's Omnia signaling hub (/hubs/omnia): the app's RulesProvider joins it to
// hear cache-clear events; joining puts the connection in the one group the events go to.
using Microsoft.AspNetCore.SignalR;

namespace LmsApi;

public class OmniaHub : Hub
{
    public const string Group = "omnia";

    public Task JoinGroup() => Groups.AddToGroupAsync(Context.ConnectionId, Group);
}
