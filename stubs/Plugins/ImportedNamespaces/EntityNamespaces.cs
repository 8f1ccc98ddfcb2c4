// Stand-in for the game's outside assemblies whose namespaces the entity, effect and animation files import (no type of them is used).
namespace CSharpCore { }
namespace CSProtocol { }
namespace Assets.Scripts.FSM.AnimationEvent { }
namespace SDUnityHelper { }
namespace ResData { }
namespace Global { }
