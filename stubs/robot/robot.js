// Stand-in for the robot controller that the program talks to, for the tests: its dashboard
// server (port 29999), its real-time data interface (port 30004) and its SFTP server (port 22,
// user root, password easybot), all on 127.0.0.1, with a local folder in place of the
// controller's file system.
//
//   node stubs/robot/robot.js FOLDER [VERSION]      e.g. node stubs/robot/robot.js /tmp/robot-root 5.11.0
//
// Dashboard: greets with "Connected: ..."; "PolyscopeVersion" answers "URSoftware V", V being the
// text of FOLDER/version.txt when that file exists (read at each request), else VERSION;
// "generate support file DIR" stores every file under FOLDER/root (entries "root/...") in
// FOLDER/DIR/ur_supportfile_<ms>.zip and answers "Completed successfully: ur_supportfile_<ms>.zip".
// SFTP: "/" is FOLDER.
// Real-time data: answers 'V' (accepted), 'v' (VERSION as uint32 major, minor, bugfix, build),
// 'O' (recipe id 1 and the type names, NOT_FOUND for unknown names), 'S' and 'P' (one byte 1);
// between them it streams 'U' packets (recipe id 1, the fields big-endian) at the frequency of 'O'.
// Values of packet k (0, 1, 2 ...; k = timestamp * frequency) for the field at place i of the
// recipe (0 = first name) and its element j (0 for single values), n = (k + i + j) % 9:
//   timestamp = k / frequency (seconds since 'S'); other doubles = i + j / 10 + sin(timestamp)
//   (JavaScript's Math.sin: compare with a small tolerance); INT32 = n - 1 (-1 .. 7);
//   UINT32, UINT64 = n; UINT8 = n % 3.
const fs = require('fs');
const net = require('net');
const path = require('path');
const { Server, utils } = require('ssh2');
const { STATUS_CODE, flagsToString } = utils.sftp;

const folder = path.resolve(process.argv[2] || '/tmp/robot-root');
const version = process.argv[3] || '5.11.0';
fs.mkdirSync(path.join(folder, 'root'), { recursive: true });
fs.mkdirSync(path.join(folder, 'programs'), { recursive: true });
const local = (p) => path.join(folder, path.posix.resolve('/', p));

// Wire types of the real-time fields, by name, as RTDE_Interface.FillRTDEConfig requests them.
const TYPES = {};
Object.entries({
  DOUBLE: 'timestamp tcp_force_scalar actual_execution_time speed_scaling target_speed_fraction actual_momentum '
    + 'actual_main_voltage actual_robot_voltage actual_robot_current tool_temperature tool_output_current '
    + 'tool_analog_input0 tool_analog_input1 io_current standard_analog_input0 standard_analog_input1 '
    + 'standard_analog_output0 standard_analog_output1',
  VECTOR6D: 'target_q actual_q target_qd actual_qd target_qdd target_current actual_current actual_current_window '
    + 'joint_control_output target_moment target_TCP_pose actual_TCP_pose target_TCP_speed actual_TCP_speed '
    + 'actual_TCP_force ft_raw_wrench joint_temperatures actual_joint_voltage',
  VECTOR3D: 'actual_tool_accelerometer elbow_position elbow_velocity',
  INT32: 'robot_mode safety_mode tool_output_voltage',
  UINT32: 'script_control_line runtime_state motor_command SCB_command tool_mode tool_analog_input_types '
    + 'analog_io_types output_bit_registers0_to_31 output_bit_registers32_to_63 input_bit_registers0_to_31 '
    + 'input_bit_registers32_to_63',
  VECTOR6INT32: 'joint_mode actual_motor_commutation_position',
  UINT64: 'actual_digital_input_bits actual_digital_output_bits',
  UINT8: 'tool_output_mode tool_digital_output0_mode tool_digital_output1_mode',
}).forEach(([type, names]) => names.split(' ').forEach((name) => { TYPES[name] = type; }));
const typeOf = (name) => TYPES[name]
  || (/^(output|input)_int_register_\d+$/.test(name) ? 'INT32' : /_double_register_\d+$/.test(name) ? 'DOUBLE' : null);
// type: [element count, bytes, kind]
const LAYOUT = {
  DOUBLE: [1, 8, 'D'], VECTOR3D: [3, 8, 'D'], VECTOR6D: [6, 8, 'D'], INT32: [1, 4, 'I'], VECTOR6INT32: [6, 4, 'I'],
  UINT32: [1, 4, 'U'], UINT64: [1, 8, 'L'], UINT8: [1, 1, 'B'],
};

// Support-file archive: stored (uncompressed) zip entries.
const CRC = Array.from({ length: 256 }, (_, c) => {
  for (let k = 0; k < 8; k++) c = c & 1 ? 0xedb88320 ^ (c >>> 1) : c >>> 1;
  return c >>> 0;
});
const crc32 = (data) => ~data.reduce((c, b) => CRC[(c ^ b) & 0xff] ^ (c >>> 8), ~0) >>> 0;
const u32 = (v) => { const b = Buffer.alloc(4); b.writeUInt32LE(v); return b; };
function zip(entries) {
  const parts = [], central = [];
  let offset = 0;
  for (const [name, data] of entries) {
    const n = Buffer.from(name), h = Buffer.alloc(26);
    h.writeUInt16LE(20, 0); h.writeUInt16LE(33, 8); h.writeUInt32LE(crc32(data), 10);
    h.writeUInt32LE(data.length, 14); h.writeUInt32LE(data.length, 18); h.writeUInt16LE(n.length, 22);
    parts.push(u32(0x04034b50), h, n, data);
    central.push(u32(0x02014b50), Buffer.from([20, 0]), h, Buffer.alloc(10), u32(offset), n);
    offset += 30 + n.length + data.length;
  }
  const dir = Buffer.concat(central), end = Buffer.alloc(22);
  end.writeUInt32LE(0x06054b50, 0); end.writeUInt16LE(entries.length, 8); end.writeUInt16LE(entries.length, 10);
  end.writeUInt32LE(dir.length, 12); end.writeUInt32LE(offset, 16);
  return Buffer.concat([...parts, dir, end]);
}

function supportFile(dir) {
  const root = path.join(folder, 'root');
  const files = fs.readdirSync(root, { recursive: true }).filter((f) => fs.statSync(path.join(root, f)).isFile());
  const name = `ur_supportfile_${Date.now()}.zip`;
  fs.writeFileSync(path.join(local(dir), name),
    zip(files.map((f) => ['root/' + f.split(path.sep).join('/'), fs.readFileSync(path.join(root, f))])));
  return name;
}

net.createServer((socket) => {
  socket.write('Connected: Dashboard Server (stand-in)\n');
  let text = '';
  socket.on('error', () => {});
  socket.on('data', (data) => {
    text += data.toString('ascii');
    let end;
    while ((end = text.indexOf('\n')) >= 0) {
      const command = text.slice(0, end).trim();
      text = text.slice(end + 1);
      let reply = `could not understand: '${command}'`;
      if (command === 'PolyscopeVersion') {
        const file = path.join(folder, 'version.txt');
        reply = 'URSoftware ' + (fs.existsSync(file) ? fs.readFileSync(file, 'ascii').trim() : version);
      } else if (command.startsWith('generate support file ')) {
        try {
          reply = 'Completed successfully: ' + supportFile(command.slice(22).trim());
        } catch (e) {
          reply = 'Error: ' + e.message;
        }
      }
      socket.write(reply + '\n');
    }
  });
}).listen(29999, '127.0.0.1');

function dataPacket(recipe, k, frequency) {
  const t = k / frequency, fields = [Buffer.from([0, 0, 0x55, 1])];
  recipe.forEach((name, i) => {
    const type = typeOf(name);
    if (!type) return;
    const [count, size, kind] = LAYOUT[type];
    for (let j = 0; j < count; j++) {
      const b = Buffer.alloc(size), n = (k + i + j) % 9;
      if (name === 'timestamp') b.writeDoubleBE(t);
      else if (kind === 'D') b.writeDoubleBE(i + j / 10 + Math.sin(t));
      else if (kind === 'I') b.writeInt32BE(n - 1);
      else if (kind === 'U') b.writeUInt32BE(n);
      else if (kind === 'L') b.writeBigUInt64BE(BigInt(n));
      else b.writeUInt8(n % 3);
      fields.push(b);
    }
  });
  const packet = Buffer.concat(fields);
  packet.writeUInt16BE(packet.length, 0);
  return packet;
}

net.createServer((socket) => {
  let input = Buffer.alloc(0), recipe = [], frequency = 125, timer = null;
  const stop = () => { clearInterval(timer); timer = null; };
  const send = (type, body) => {
    const head = Buffer.from([0, 0, type.charCodeAt(0)]);
    head.writeUInt16BE(3 + body.length, 0);
    socket.write(Buffer.concat([head, body]));
  };
  socket.on('close', stop);
  socket.on('error', stop);
  socket.on('data', (data) => {
    input = Buffer.concat([input, data]);
    while (input.length >= 3 && input.length >= input.readUInt16BE(0)) {
      const length = Math.max(3, input.readUInt16BE(0)), type = String.fromCharCode(input[2]);
      const body = input.subarray(3, length);
      input = input.subarray(length);
      if (type === 'V') {
        send('V', Buffer.from([1]));
      } else if (type === 'v') {
        const b = Buffer.alloc(16);
        version.split('.').slice(0, 4).forEach((x, i) => b.writeUInt32BE(Number(x) || 0, 4 * i));
        send('v', b);
      } else if (type === 'O') {
        frequency = body.readDoubleBE(0);
        recipe = body.subarray(8).toString('ascii').split(',');
        send('O', Buffer.concat([Buffer.from([1]), Buffer.from(recipe.map((n) => typeOf(n) || 'NOT_FOUND').join(','))]));
      } else if (type === 'S') {
        send('S', Buffer.from([1]));
        const start = Date.now();
        let k = 0;
        stop();
        timer = setInterval(() => {
          for (const due = ((Date.now() - start) / 1000) * frequency; k <= due; k++) {
            socket.write(dataPacket(recipe, k, frequency));
          }
        }, Math.max(1, 1000 / frequency));
      } else if (type === 'P') {
        stop();
        send('P', Buffer.from([1]));
      }
    }
  });
}).listen(30004, '127.0.0.1');

// SFTP: file handles are numbers in 4 bytes; a folder handle holds its listing until read.
const attrs = (st) => ({
  mode: st.mode, uid: st.uid, gid: st.gid, size: st.size, atime: Math.floor(st.atimeMs / 1000), mtime: Math.floor(st.mtimeMs / 1000),
});
new Server({ hostKeys: [utils.generateKeyPairSync('ed25519').private] }, (client) => {
  client.on('error', () => {});
  client.on('authentication', (ctx) => {
    if (ctx.method === 'password' && ctx.username === 'root' && ctx.password === 'easybot') ctx.accept();
    else ctx.reject(['password']);
  });
  client.on('session', (accept) => accept().on('sftp', (acceptSftp) => {
    const sftp = acceptSftp(), handles = new Map();
    let next = 0;
    const handle = (reqid, value) => {
      const h = Buffer.alloc(4);
      h.writeUInt32BE(next);
      handles.set(next++, value);
      sftp.handle(reqid, h);
    };
    const get = (h) => handles.get(h.readUInt32BE(0));
    const done = (reqid) => (err) => sftp.status(reqid, !err ? STATUS_CODE.OK
      : err.code === 'ENOENT' ? STATUS_CODE.NO_SUCH_FILE : STATUS_CODE.FAILURE);
    const stat = (reqid, p) => fs.stat(p, (err, st) => (err ? done(reqid)(err) : sftp.attrs(reqid, attrs(st))));
    sftp.on('REALPATH', (reqid, p) => {
      const name = path.posix.resolve('/', p);
      sftp.name(reqid, [{ filename: name, longname: name, attrs: {} }]);
    });
    sftp.on('STAT', (reqid, p) => stat(reqid, local(p)));
    sftp.on('LSTAT', (reqid, p) => stat(reqid, local(p)));
    sftp.on('FSTAT', (reqid, h) => fs.fstat(get(h), (err, st) => (err ? done(reqid)(err) : sftp.attrs(reqid, attrs(st)))));
    sftp.on('OPEN', (reqid, p, flags) => fs.open(local(p), flagsToString(flags), (err, fd) => (err ? done(reqid)(err) : handle(reqid, fd))));
    sftp.on('READ', (reqid, h, offset, length) => fs.read(get(h), Buffer.alloc(length), 0, length, offset, (err, n, b) => {
      if (err) done(reqid)(err);
      else if (n === 0) sftp.status(reqid, STATUS_CODE.EOF);
      else sftp.data(reqid, b.subarray(0, n));
    }));
    sftp.on('OPENDIR', (reqid, p) => fs.readdir(local(p), (err, names) => (err ? done(reqid)(err)
      : handle(reqid, names.map((name) => ({ filename: name, longname: name, attrs: attrs(fs.statSync(path.join(local(p), name))) }))))));
    sftp.on('READDIR', (reqid, h) => {
      const list = get(h);
      if (!list.length) return sftp.status(reqid, STATUS_CODE.EOF);
      handles.set(h.readUInt32BE(0), []);
      return sftp.name(reqid, list);
    });
    sftp.on('CLOSE', (reqid, h) => {
      const value = get(h);
      handles.delete(h.readUInt32BE(0));
      if (typeof value === 'number') fs.close(value, done(reqid));
      else done(reqid)();
    });
    sftp.on('MKDIR', (reqid, p) => fs.mkdir(local(p), done(reqid)));
    sftp.on('RMDIR', (reqid, p) => fs.rmdir(local(p), done(reqid)));
    sftp.on('REMOVE', (reqid, p) => fs.unlink(local(p), done(reqid)));
  }));
}).listen(22, '127.0.0.1');
