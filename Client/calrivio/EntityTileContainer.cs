/*
 * Groups entity views by the 2-unit ground tile under their position, so nearby entities can be
 * found tile by tile. Each tile maps entity id to view and is stored under a packed key.
 * MoveEntity shifts an entity between tiles when its tile changes and writes the new tile back to
 * the caller's stored coordinate.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// 瓦片容器
    /// </summary>
    public class EntityTileContainer : TSingleton<EntityTileContainer>
    {
        // 瓦片尺寸
        public const float TileSize = 2f;
        // 半瓦片尺寸
        public const float HalfTileSize = TileSize * 0.5f;
        // 1.0/瓦片尺寸
        public const float InvTileSize = 1f / TileSize;
        // 容器
        private Dictionary<int, EntityTile> Tiles = new Dictionary<int, EntityTile>();

        public class EntityTile
        {
            public Dictionary<long, EntityView> list = new Dictionary<long, EntityView>();
        }

        /// <summary>
        /// 获取瓦片，不存在返回空
        /// </summary>
        /// <param name="tilePos"></param>
        /// <returns></returns>
        public EntityTile GetTile(Vector2Int tilePos)
        {
            return GetTile(tilePos.x, tilePos.y);
        }
        public EntityTile GetTile(int x, int z)
        {
            EntityTile ret;
            // The key packs z above x: tile (2, 1) gives 2 + 65536 = 65538. MoveEntity stores
            // tiles with the same formula.
            Tiles.TryGetValue((z << 16) + x, out ret);
            return ret;
        }

        /// <summary>
        /// Convert World postion to tile coordinate
        /// </summary>
        /// <param name="worldPos"></param>
        /// <returns></returns>
        public static Vector2Int World2Tile(Vector3 worldPos)
        {
            // The casts truncate toward zero: (5.3, y, 3.9) gives (2, 1), and x from -1.9 to 1.9
            // all give 0.
            return new Vector2Int((int)(worldPos.x * InvTileSize), (int)(worldPos.z * InvTileSize));
        }

        /// <summary>
        /// transform from tile XZ to world position
        /// </summary>
        /// <param name="tilePos"></param>
        /// <returns></returns>
        public static Vector3 Tile2World(Vector2Int tilePos)
        {
            // Returns the tile centre at height 0; for example, (2, 1) gives (5, 0, 3).
            return new Vector3(tilePos.x * TileSize + HalfTileSize, 0, tilePos.y * TileSize + HalfTileSize);
        }

        /// <summary>
        /// 移动
        /// 如果同瓦片，什么都不做
        /// 否则，从老瓦片删除，从新瓦片添加
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="tilePos"></param>
        /// <param name="worldPos"></param>
        public void MoveEntity(long entityId, EntityView entity, ref Vector2Int tilePos, Vector3 worldPos)
        {
            // Because an unchanged tile returns at once, an entity is only inserted when tilePos
            // differs from its new tile.
            Vector2Int newTilePos = World2Tile(worldPos);
            // in the same tile, do nothing
            if (newTilePos == tilePos) return;

            EntityTile oldTile = GetTile(tilePos.x, tilePos.y);
            if (oldTile != null)
            {
                oldTile.list.Remove(entityId);
            }

            tilePos = newTilePos;
            EntityTile newTile = GetTile(tilePos);
            if (newTile == null)
            {
                newTile = new EntityTile();
                Tiles.Add((tilePos.y << 16) + tilePos.x, newTile);
            }
            // The indexer keeps one entry per id. Tiles emptied by removals stay in Tiles until
            // RemoveAll.
            newTile.list[entityId] = entity;
        }
        /// <summary>
        /// tilePos is left unchanged.
        /// </summary>
        public void RemoveEntity(long entityId, ref Vector2Int tilePos)
        {
            EntityTile oldTile = GetTile(tilePos.x, tilePos.y);
            if (oldTile != null)
            {
                oldTile.list.Remove(entityId);
            }
        }
        public void RemoveAll()
        {
            Tiles.Clear();
        }
    }
}
