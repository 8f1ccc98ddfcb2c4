-- Lua side of the tolua stand-in: error marker check, class/module tables with lazy preloads, value types, 5.1 compatibility.
local MARKER = ...
local error, select, rawget, rawset, rawequal, type, tostring = error, select, rawget, rawset, rawequal, type, tostring
local setmetatable, getmetatable, require = setmetatable, getmetatable, require
local T = {}

-- the message gets the position of the nearest calling line (a tail call leaves no line of its own)
local getinfo = debug.getinfo
local function raise(msg)
  local level = 3
  while true do
    local info = getinfo(level, 'Sl')
    if info == nil then break end
    if info.currentline and info.currentline > 0 then error(info.short_src .. ':' .. info.currentline .. ': ' .. tostring(msg), 0) end
    level = level + 1
  end
  error(msg, 0)
end

local function check(...)
  if rawequal((...), MARKER) then raise((select(2, ...))) end
  return ...
end
function T.wrap(cf) return function(...) return check(cf(...)) end end

local preload = package.preload
local prefixes = {}
local fullnames = setmetatable({}, { __mode = 'k' })
local modmeta = {}

local function lazy(t, k)
  if type(k) ~= 'string' then return nil end
  local base = fullnames[t]
  local n = base and (base .. '.' .. k) or k
  if preload[n] ~= nil then
    local v = require(n)
    local r = rawget(t, k)
    if r ~= nil then return r end
    if v ~= true then return v end
    return nil
  end
  if prefixes[n] then
    local m = setmetatable({}, modmeta)
    fullnames[m] = n
    rawset(t, k, m)
    return m
  end
end
modmeta.__index = lazy
if getmetatable(_G) == nil then setmetatable(_G, modmeta) end

function T.module(parent, name)
  local m = rawget(parent, name)
  if m == nil then
    m = setmetatable({}, modmeta)
    local pn = fullnames[parent]
    fullnames[m] = pn and (pn .. '.' .. name) or name
    rawset(parent, name, m)
  end
  return m
end

function T.addpreload(name, f, noprefix)
  preload[name] = f
  if noprefix then return end
  local p = name:match('^(.*)%.[^%.]+$')
  while p do
    prefixes[p] = true
    p = p:match('^(.*)%.[^%.]+$')
  end
end

local function noprop(cls, k)
  return 'field or property ' .. tostring(k) .. ' does not exist on ' .. tostring(rawget(cls, '.name'))
end

function T.newclass()
  local cls = { ['.get'] = {}, ['.set'] = {} }
  cls.__index = function(o, k)
    local c = cls
    repeat
      local v = rawget(c, k)
      if v ~= nil then return v end
      local g = rawget(c, '.get')[k]
      if g ~= nil then return g(o) end
      c = rawget(c, '.base')
    until c == nil
    if type(k) == 'number' then
      c = cls
      repeat
        local gi = rawget(c, '.geti')
        if gi ~= nil then return gi(o, k) end
        c = rawget(c, '.base')
      until c == nil
    end
    error(noprop(cls, k), 2)
  end
  cls.__newindex = function(o, k, v)
    local c = cls
    repeat
      local s = rawget(c, '.set')[k]
      if s ~= nil then return s(o, v) end
      c = rawget(c, '.base')
    until c == nil
    if type(k) == 'number' then
      c = cls
      repeat
        local si = rawget(c, '.seti')
        if si ~= nil then return si(o, k, v) end
        c = rawget(c, '.base')
      until c == nil
    end
    error(noprop(cls, k), 2)
  end
  setmetatable(cls, {
    __index = function(t, k)
      local c = cls
      repeat
        local v = rawget(c, k)
        if v ~= nil then return v end
        local g = rawget(c, '.get')[k]
        if g ~= nil then return g(t) end
        c = rawget(c, '.base')
      until c == nil
      return lazy(t, k)
    end,
    __newindex = function(t, k, v)
      local c = cls
      repeat
        local s = rawget(c, '.set')[k]
        if s ~= nil then return s(t, v) end
        c = rawget(c, '.base')
      until c == nil
      rawset(t, k, v)
    end,
    __call = function(t, ...)
      local new = t.New
      if new == nil then error('class ' .. tostring(rawget(cls, '.name')) .. ' has no constructor', 2) end
      return new(...)
    end,
  })
  return cls
end

function T.setup(cls, parent, name, base)
  rawset(cls, '.name', name)
  rawset(cls, '.base', base)
  if parent ~= nil then
    local pn = fullnames[parent]
    fullnames[cls] = pn and (pn .. '.' .. name) or name
    local old = rawget(parent, name)
    if type(old) == 'table' and old ~= cls then
      for k, v in next, old do if rawget(cls, k) == nil then rawset(cls, k, v) end end
    end
    rawset(parent, name, cls)
  end
end

function T.modulepath(path)
  local m, n = _G, nil
  for part in path:gmatch('[^%.]+') do
    n = n and (n .. '.' .. part) or part
    if rawget(m, part) == nil and preload[n] ~= nil then require(n) end
    m = T.module(m, part)
  end
  return m
end

function T.get(t, k) return t[k] end
function T.set(t, k, v) t[k] = v end
function T.searcher(f) table.insert(package.searchers, 2, f) end
function T.resume(co, ...) return coroutine.resume(co, ...) end
T.traceback = debug.traceback

-- value types: plain tables with a Lua class, as tolua's Lua runtime keeps them
local sqrt, acos, min, max = math.sqrt, math.acos, math.min, math.max
local function valueclass(name, fields, ctor)
  local cls = { ['.name'] = name }
  local statics = {}
  cls.__index = function(t, k) return rawget(cls, k) end
  cls.__tostring = function(v)
    local s = {}
    for i, f in ipairs(fields) do s[i] = tostring(v[f]) end
    return name .. '(' .. table.concat(s, ', ') .. ')'
  end
  cls.New = ctor or function(...)
    local o = {}
    for i, f in ipairs(fields) do o[f] = select(i, ...) or 0 end
    return setmetatable(o, cls)
  end
  setmetatable(cls, {
    __call = function(_, ...) return cls.New(...) end,
    __index = function(_, k) local f = statics[k]; if f then return f() end end,
  })
  return cls, statics
end

local function vecclass(name, fields)
  local cls, statics = valueclass(name, fields)
  local n = #fields
  local function map2(a, b, op)
    local o = {}
    for i = 1, n do local f = fields[i]; o[f] = op(a[f], b[f]) end
    return setmetatable(o, cls)
  end
  cls.__add = function(a, b) return map2(a, b, function(x, y) return x + y end) end
  cls.__sub = function(a, b) return map2(a, b, function(x, y) return x - y end) end
  cls.__mul = function(a, b)
    if type(a) == 'number' then a, b = b, a end
    local o = {}
    for i = 1, n do local f = fields[i]; o[f] = a[f] * b end
    return setmetatable(o, cls)
  end
  cls.__div = function(a, b)
    local o = {}
    for i = 1, n do local f = fields[i]; o[f] = a[f] / b end
    return setmetatable(o, cls)
  end
  cls.__unm = function(a) return cls.__mul(a, -1) end
  cls.__eq = function(a, b)
    for i = 1, n do local f = fields[i]; if math.abs(a[f] - b[f]) > 1e-5 then return false end end
    return true
  end
  function cls.Dot(a, b) local s = 0; for i = 1, n do local f = fields[i]; s = s + a[f] * b[f] end; return s end
  function cls.SqrMagnitude(a) return cls.Dot(a, a) end
  function cls.Magnitude(a) return sqrt(cls.Dot(a, a)) end
  function cls.Distance(a, b) return cls.Magnitude(cls.__sub(a, b)) end
  function cls.Normalize(a)
    local m = cls.Magnitude(a)
    if m > 1e-5 then return cls.__div(a, m) end
    return cls.New()
  end
  function cls.Lerp(a, b, t)
    t = min(max(t, 0), 1)
    return map2(a, b, function(x, y) return x + (y - x) * t end)
  end
  function cls.Clone(a) return map2(a, a, function(x) return x end) end
  function cls.Get(a) local r = {}; for i = 1, n do r[i] = a[fields[i]] end; return table.unpack(r, 1, n) end
  function cls.Set(a, ...) for i = 1, n do a[fields[i]] = select(i, ...) or 0 end; return a end
  statics.zero = function() return cls.New() end
  statics.one = function() local o = {}; for i = 1, n do o[fields[i]] = 1 end; return setmetatable(o, cls) end
  return cls, statics
end

local Vector3, v3s = vecclass('Vector3', { 'x', 'y', 'z' })
v3s.up = function() return Vector3.New(0, 1, 0) end
v3s.down = function() return Vector3.New(0, -1, 0) end
v3s.left = function() return Vector3.New(-1, 0, 0) end
v3s.right = function() return Vector3.New(1, 0, 0) end
v3s.forward = function() return Vector3.New(0, 0, 1) end
v3s.back = function() return Vector3.New(0, 0, -1) end
function Vector3.Cross(a, b) return Vector3.New(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x) end
function Vector3.Angle(a, b)
  local d = Vector3.Magnitude(a) * Vector3.Magnitude(b)
  if d < 1e-10 then return 0 end
  return math.deg(acos(min(max(Vector3.Dot(a, b) / d, -1), 1)))
end
local Vector2, v2s = vecclass('Vector2', { 'x', 'y' })
v2s.up = function() return Vector2.New(0, 1) end
v2s.right = function() return Vector2.New(1, 0) end
local Vector4 = vecclass('Vector4', { 'x', 'y', 'z', 'w' })
local Color, cs = vecclass('Color', { 'r', 'g', 'b', 'a' })
Color.New = function(r, g, b, a) return setmetatable({ r = r or 0, g = g or 0, b = b or 0, a = a or 1 }, Color) end
cs.white = function() return Color.New(1, 1, 1, 1) end
cs.black = function() return Color.New(0, 0, 0, 1) end
cs.red = function() return Color.New(1, 0, 0, 1) end
cs.green = function() return Color.New(0, 1, 0, 1) end
cs.blue = function() return Color.New(0, 0, 1, 1) end
cs.clear = function() return Color.New(0, 0, 0, 0) end
local Quaternion, qs = valueclass('Quaternion', { 'x', 'y', 'z', 'w' })
qs.identity = function() return Quaternion.New(0, 0, 0, 1) end
Quaternion.__mul = function(a, b)
  if getmetatable(b) == Vector3 then
    local x, y, z, w = a.x, a.y, a.z, a.w
    local ix, iy, iz, iw = w * b.x + y * b.z - z * b.y, w * b.y + z * b.x - x * b.z, w * b.z + x * b.y - y * b.x, -x * b.x - y * b.y - z * b.z
    return Vector3.New(ix * w + iw * -x + iy * -z - iz * -y, iy * w + iw * -y + iz * -x - ix * -z, iz * w + iw * -z + ix * -y - iy * -x)
  end
  return Quaternion.New(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
    a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z)
end
function Quaternion.Euler(x, y, z)
  if type(x) == 'table' then x, y, z = x.x, x.y, x.z end
  local r = math.pi / 360
  local cx, sx, cy, sy, cz, sz = math.cos(x * r), math.sin(x * r), math.cos(y * r), math.sin(y * r), math.cos(z * r), math.sin(z * r)
  return Quaternion.New(sx * cy * cz + cx * sy * sz, cx * sy * cz - sx * cy * sz, cx * cy * sz - sx * sy * cz, cx * cy * cz + sx * sy * sz)
end
local Ray = valueclass('Ray', { 'origin', 'direction' })
function Ray.GetPoint(r, d) return r.origin + r.direction * d end
local Bounds = valueclass('Bounds', { 'center', 'extents' })
Bounds.New = function(center, size) return setmetatable({ center = center, extents = size * 0.5 }, Bounds) end
function Bounds.GetSize(b) return b.extents * 2 end
local LayerMask = valueclass('LayerMask', { 'value' })
local RaycastHit = valueclass('RaycastHit', { 'collider', 'distance', 'normal', 'point', 'rigidbody', 'transform' })
local Touch = valueclass('Touch', { 'fingerId', 'position', 'rawPosition', 'deltaPosition', 'deltaTime', 'tapCount', 'phase' })

T.values = { Vector3, Vector2, Vector4, Quaternion, Color, Ray, Bounds, LayerMask, RaycastHit, Touch }
local ue = T.module(_G, 'UnityEngine')
for _, c in ipairs(T.values) do
  local n = rawget(c, '.name')
  if rawget(_G, n) == nil then rawset(_G, n, c) end
  if rawget(ue, n) == nil then rawset(ue, n, c) end
end

-- Lua 5.1 / LuaJIT names the scripts were written against
unpack = unpack or table.unpack
loadstring = loadstring or load
table.getn = table.getn or function(t) return #t end
math.pow = math.pow or function(x, y) local r = x ^ y return math.tointeger(r) or r end
function module(name, ...)
  local m = package.loaded[name]
  if type(m) ~= 'table' then
    m = T.modulepath(name)
    package.loaded[name] = m
  end
  m._NAME, m._M, m._PACKAGE = name, m, name:match('^(.*%.)') or ''
  for i = 1, select('#', ...) do select(i, ...)(m) end
  local f = debug.getinfo(2, 'f').func
  for i = 1, 255 do
    local n = debug.getupvalue(f, i)
    if n == nil then break end
    if n == '_ENV' then debug.setupvalue(f, i, m) break end
  end
  return m
end
package.seeall = package.seeall or function(m) setmetatable(m, { __index = _G }) end

local function tobit(x)
  x = math.tointeger(x) or math.floor(x)
  x = x & 0xffffffff
  if x >= 0x80000000 then x = x - 0x100000000 end
  return x
end
local function fold(op)
  return function(a, ...)
    local r = tobit(a)
    for i = 1, select('#', ...) do r = tobit(op(r, tobit((select(i, ...))))) end
    return r
  end
end
bit = bit or {
  tobit = tobit,
  band = fold(function(a, b) return a & b end),
  bor = fold(function(a, b) return a | b end),
  bxor = fold(function(a, b) return a ~ b end),
  bnot = function(a) return tobit(~tobit(a)) end,
  lshift = function(a, n) return tobit(tobit(a) << (tobit(n) & 31)) end,
  rshift = function(a, n) return tobit((tobit(a) & 0xffffffff) >> (tobit(n) & 31)) end,
  arshift = function(a, n) return tobit(tobit(a) >> (tobit(n) & 31) | (tobit(a) < 0 and ~(0xffffffff >> (tobit(n) & 31)) or 0)) end,
  rol = function(a, n) n = tobit(n) & 31; a = tobit(a) & 0xffffffff; return tobit((a << n) | (a >> (32 - n))) end,
  ror = function(a, n) n = tobit(n) & 31; a = tobit(a) & 0xffffffff; return tobit((a >> n) | (a << (32 - n))) end,
  bswap = function(a) a = tobit(a) & 0xffffffff; return tobit(((a & 0xff) << 24) | ((a & 0xff00) << 8) | ((a >> 8) & 0xff00) | (a >> 24)) end,
  tohex = function(a, n)
    n = n or 8
    local up = n < 0
    n = math.abs(n)
    local s = string.format(up and '%08X' or '%08x', tobit(a) & 0xffffffff)
    return s:sub(-n)
  end,
}
package.loaded.bit = package.loaded.bit or bit

-- lua-struct over string.pack ('s' is a zero-terminated string there, 'z' here)
local function sfmt(f) return (f:gsub('s', 'z')) end
T.struct = {
  pack = function(f, ...) return string.pack(sfmt(f), ...) end,
  unpack = function(f, s, pos) return string.unpack(sfmt(f), s, pos) end,
  size = function(f) return string.packsize(sfmt(f)) end,
}

return T
