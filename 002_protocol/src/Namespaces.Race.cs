// Namespaces that the race files import and use nothing from.
namespace DataCenter_GameConfig {}
