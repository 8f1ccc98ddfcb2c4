-- Stand-in for lua-cjson when Debian's cjson.so is absent: encode/decode of JSON in plain Lua.
local json = { null = setmetatable({}, { __tostring = function() return 'null' end }) }
local escapes = { ['"'] = '\\"', ['\\'] = '\\\\', ['\b'] = '\\b', ['\f'] = '\\f', ['\n'] = '\\n', ['\r'] = '\\r', ['\t'] = '\\t' }

local function encode(v, out)
  local t = type(v)
  if v == nil or v == json.null then out[#out + 1] = 'null'
  elseif t == 'boolean' then out[#out + 1] = tostring(v)
  elseif t == 'number' then
    if v ~= v or v == math.huge or v == -math.huge then error('Cannot serialise number: must not be NaN or Inf') end
    out[#out + 1] = math.type(v) == 'integer' and tostring(v) or string.format('%.14g', v)
  elseif t == 'string' then
    out[#out + 1] = '"' .. v:gsub('[%c"\\]', function(c) return escapes[c] or string.format('\\u%04x', c:byte()) end) .. '"'
  elseif t == 'table' then
    local n = #v
    local isarray = n > 0 or next(v) == nil
    if isarray then for k in pairs(v) do if math.type(k) ~= 'integer' or k < 1 or k > n then isarray = false break end end end
    if isarray then
      out[#out + 1] = '['
      for i = 1, n do if i > 1 then out[#out + 1] = ',' end encode(v[i], out) end
      out[#out + 1] = ']'
    else
      out[#out + 1] = '{'
      local first = true
      for k, val in pairs(v) do
        if not first then out[#out + 1] = ',' end
        first = false
        encode(tostring(k), out)
        out[#out + 1] = ':'
        encode(val, out)
      end
      out[#out + 1] = '}'
    end
  else error('Cannot serialise ' .. t) end
end

function json.encode(v)
  local out = {}
  encode(v, out)
  return table.concat(out)
end

local function skip(s, i) return s:find('[^ \t\r\n]', i) or #s + 1 end

local decodeValue
local function decodeString(s, i)
  local out, j = {}, i + 1
  while true do
    local c = s:sub(j, j)
    if c == '' then error('Expected closing quote for string') end
    if c == '"' then return table.concat(out), j + 1 end
    if c == '\\' then
      local e = s:sub(j + 1, j + 1)
      local map = { b = '\b', f = '\f', n = '\n', r = '\r', t = '\t', ['"'] = '"', ['\\'] = '\\', ['/'] = '/' }
      if e == 'u' then
        local cp = tonumber(s:sub(j + 2, j + 5), 16)
        if cp >= 0xD800 and cp <= 0xDBFF and s:sub(j + 6, j + 7) == '\\u' then
          local lo = tonumber(s:sub(j + 8, j + 11), 16)
          cp = 0x10000 + (cp - 0xD800) * 0x400 + (lo - 0xDC00)
          j = j + 6
        end
        out[#out + 1] = utf8.char(cp)
        j = j + 6
      else
        out[#out + 1] = map[e] or e
        j = j + 2
      end
    else
      out[#out + 1] = c
      j = j + 1
    end
  end
end

function decodeValue(s, i)
  i = skip(s, i)
  local c = s:sub(i, i)
  if c == '{' then
    local t = {}
    i = skip(s, i + 1)
    if s:sub(i, i) == '}' then return t, i + 1 end
    while true do
      local k
      k, i = decodeString(s, skip(s, i))
      i = skip(s, i)
      if s:sub(i, i) ~= ':' then error('Expected colon at character ' .. i) end
      t[k], i = decodeValue(s, i + 1)
      i = skip(s, i)
      local d = s:sub(i, i)
      if d == '}' then return t, i + 1 end
      if d ~= ',' then error('Expected comma or object end at character ' .. i) end
      i = i + 1
    end
  elseif c == '[' then
    local t, n = {}, 0
    i = skip(s, i + 1)
    if s:sub(i, i) == ']' then return t, i + 1 end
    while true do
      n = n + 1
      t[n], i = decodeValue(s, i)
      i = skip(s, i)
      local d = s:sub(i, i)
      if d == ']' then return t, i + 1 end
      if d ~= ',' then error('Expected comma or array end at character ' .. i) end
      i = i + 1
    end
  elseif c == '"' then return decodeString(s, i)
  elseif s:sub(i, i + 3) == 'true' then return true, i + 4
  elseif s:sub(i, i + 4) == 'false' then return false, i + 5
  elseif s:sub(i, i + 3) == 'null' then return json.null, i + 4
  else
    local num = s:match('^-?%d+%.?%d*[eE]?[-+]?%d*', i)
    if not num or num == '' then error('Expected value but found invalid token at character ' .. i) end
    return math.tointeger(tonumber(num)) or tonumber(num), i + #num
  end
end

function json.decode(s)
  local v, i = decodeValue(s, 1)
  if skip(s, i) <= #s then error('Expected the end but found invalid token at character ' .. i) end
  return v
end

function json.new() return json end
return json
