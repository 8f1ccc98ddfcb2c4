using System;
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The scene's grid of tiles (EntityTileContainer.TileSize metres square) with the entities
    /// standing in each, for crowding tests. Create sizes the grid to the scene; positions
    /// outside it belong to no tile, and getTile outside it gives an empty tile.
    /// </summary>
    public class TileManager : TSingleton<TileManager>
    {
        public class Tile
        {
            public HashSet<long> entities = new HashSet<long>();
        }

        static int ms_EntityLayerFilter;

        /// <summary>
        /// Layers of the entities that are placed on tiles.
        /// </summary>
        public static int EntityLayerFilter
        {
            get
            {
                if (ms_EntityLayerFilter == 0)
                    ms_EntityLayerFilter = LayerMask.GetMask("EntityMainPlayer", "EntityPlayer", "EntityBaby", "EntityNpc", "EntityMonster", "EntityBoss");
                return ms_EntityLayerFilter;
            }
        }

        Tile[] m_Tiles = new Tile[0];
        int m_Width;
        int m_Height;
        readonly Tile m_Empty = new Tile();

        public void Create(int sceneWidth, int sceneHeight)
        {
            m_Width = Math.Max(0, (int)Math.Ceiling(sceneWidth * EntityTileContainer.InvTileSize));
            m_Height = Math.Max(0, (int)Math.Ceiling(sceneHeight * EntityTileContainer.InvTileSize));
            m_Tiles = new Tile[m_Width * m_Height];
        }

        public void Close()
        {
            m_Tiles = new Tile[0];
            m_Width = 0;
            m_Height = 0;
        }

        public bool world2Tile(Vector3 pos, ref Vector2Int tile)
        {
            int x = Mathf.FloorToInt(pos.x * EntityTileContainer.InvTileSize);
            int y = Mathf.FloorToInt(pos.z * EntityTileContainer.InvTileSize);
            if (x < 0 || y < 0 || x >= m_Width || y >= m_Height)
                return false;
            tile = new Vector2Int(x, y);
            return true;
        }

        public Tile getTile(int x, int y)
        {
            if (x < 0 || y < 0 || x >= m_Width || y >= m_Height)
                return m_Empty;
            int idx = y * m_Width + x;
            if (m_Tiles[idx] == null)
                m_Tiles[idx] = new Tile();
            return m_Tiles[idx];
        }

        /// <summary>
        /// Moves the entity from the tile it was recorded in to the one of pos, and records that.
        /// </summary>
        public void MoveEntity(long entityId, ref Vector2Int tilePos, Vector3 pos)
        {
            Vector2Int newPos = tilePos;
            if (!world2Tile(pos, ref newPos))
            {
                removeEntity(entityId, ref tilePos);
                return;
            }
            getTile(tilePos.x, tilePos.y).entities.Remove(entityId);
            tilePos = newPos;
            getTile(newPos.x, newPos.y).entities.Add(entityId);
        }

        public void removeEntity(long entityId, ref Vector2Int tilePos)
        {
            getTile(tilePos.x, tilePos.y).entities.Remove(entityId);
        }
    }
}
