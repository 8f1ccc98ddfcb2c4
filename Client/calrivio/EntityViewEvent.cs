/*
 * Keeps a static registry that maps integer event ids to lists of handlers. RegisterEvent appends
 * a handler, and TriggerEvent calls each handler registered for an id in registration order,
 * passing the entity view and the event arguments. The generic overload wraps a component-typed
 * callback in a handler that fetches the component from the view when the event fires. The
 * registry is shared by all entity views, and nothing here removes handlers.
 */
using System.Collections.Generic;

namespace calrivio
{
    public static class EntityViewEvent
    {
        public delegate void EntityEventHandler(IEntityViewComponent entityview, IEventArgs args);

        private static Dictionary<int, List<EntityEventHandler>> Events = new Dictionary<int, List<EntityEventHandler>>();

        public static void RegisterEvent(int eventID, EntityEventHandler handler)
        {
            List<EntityEventHandler> list = null;
            Events.TryGetValue(eventID, out list);
            if (list == null)
            {
                list = new List<EntityEventHandler>();
                Events[eventID] = list;
            }

            list.Add(handler);
        }

        /// <summary>
        /// 用于简单粗放地添加 EntityEvent 事件时，调用需要的组件的对应的函数
        /// 在使用时请考虑使用 RegisterEvent(int id,EntityEventHandler handler)
        /// <see>
        ///      <cref>RegisterEvent(int id,EntityEventHandler handler)</cref>
        /// </see>
        /// </summary>
        public static void RegisterEvent<T>(EntityEvent eventID, System.Action<T, IEventArgs> handler) where T : EntityComponent
        {
            // The wrapper looks up T only when the event fires. When that component tests false,
            // this callback is skipped and the other handlers still run.
            RegisterEvent((int) eventID, (entityview, args) =>
            {
                T component = entityview.GetEntityComponent<T>();
                if (component)
                {
                    handler.Invoke(component, args);
                }
            });
        }

        public static void TriggerEvent(IEntityViewComponent entityview, int eventID, IEventArgs args)
        {
            List<EntityEventHandler> list;
            if (Events.TryGetValue(eventID, out list) && list != null)
            {
                // For EntityEventBase arguments the id of the view that triggered the event is
                // written in before any handler runs. A shared args object therefore carries the
                // id of the last view that triggered it.
                if (args is EntityEventBase)
                {
                    (args as EntityEventBase).EntityId = entityview.EntityID;
                }

                for (int i = 0; i < list.Count; i++)
                {
                    list[i](entityview, args);
                }
            }
        }
    }
}
