/*
 * Keeps a static registry that maps integer vote ids to lists of predicates. CheckVote asks the
 * predicates for an id in registration order and returns false as soon as one of them returns
 * false. An id with no predicates passes with true. The generic overload adapts a component-typed
 * predicate whose component is fetched when the vote is checked.
 */
using System.Collections.Generic;

namespace calrivio
{
    public static class EntityViewVote
    {
        public delegate bool EntityVoteHandler(IEntityViewComponent entityview, IEventArgs arg);

        private static Dictionary<int, List<EntityVoteHandler>> Votes = new Dictionary<int, List<EntityVoteHandler>>();

        public static void RegisterVote(int voteID, EntityVoteHandler handler)
        {
            List<EntityVoteHandler> list = null;
            Votes.TryGetValue(voteID, out list);
            if (list == null)
            {
                list = new List<EntityVoteHandler>();
                Votes[voteID] = list;
            }

            list.Add(handler);
        }

        /// <summary>
        /// 用于简单粗放地添加 EntityVote 事件时，调用需要的组件的对应的函数
        /// 在使用时请考虑使用 RegisterVote(int id,EntityVoteHandler handler)
        /// <see>
        ///      <cref>RegisterVote(int id,EntityVoteHandler handler)</cref>
        /// </see>
        /// </summary>
        public static void RegisterVote<T>(EntityVote voteID, System.Func<T, IEventArgs, bool> handler) where T : EntityComponent
        {
            RegisterVote((int) voteID, (entityview, args) =>
            {
                T component = entityview.GetEntityComponent<T>();
                if (component)
                {
                    return handler.Invoke(component, args);
                }

                // When the component tests false, the wrapper votes true, so that component never
                // blocks the vote.
                return true;
            });
        }

        public static bool CheckVote(IEntityViewComponent entityview, int eventID, IEventArgs args)
        {
            bool result = true;
            List<EntityVoteHandler> list;
            if (Votes.TryGetValue(eventID, out list) && list != null)
            {
                // As with events, an EntityEventBase argument has the view's id written into it
                // before the first predicate runs.
                if (args is EntityEventBase)
                {
                    (args as EntityEventBase).EntityId = entityview.EntityID;
                }

                for (int i = 0; i < list.Count; i++)
                {
                    // Stops at the first rejection, so later predicates are not called and any
                    // side effects they have depend on registration order.
                    if (list[i](entityview, args) == false)
                    {
                        result = false;
                        break;
                    }
                }
            }

            return result;
        }
    }
}
