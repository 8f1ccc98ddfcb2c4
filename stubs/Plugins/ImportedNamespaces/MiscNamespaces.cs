// Stand-in for outside namespaces that some project files import but use nothing from (mjbAssetLoader, WorldJoyStickAssociation, RocketClient, JalraVex_Extension, NameTitleCellComponent).
namespace mjb { }
namespace deLoggerSystem { }
namespace com.game.module.test { }
namespace Base { }
namespace UIExtension { }
