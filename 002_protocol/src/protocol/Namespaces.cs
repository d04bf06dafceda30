// Namespaces that the protocol files import and use nothing from.
namespace engine.core {}
namespace engine.helper {}
namespace engine.entrance {}
namespace SystemDataSerializer {}
namespace DataTypeTranslator {}
namespace STNetWork {}
