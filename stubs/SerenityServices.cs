// Stand-in for the Serenity.Services namespace that the main form imports; nothing in it is used.
namespace Serenity.Services { }
