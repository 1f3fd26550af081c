# Brings up the stand-ins the program talks to; sourced by stubs/start.sh and tests/run.sh.
# - the serial line: a socat pty pair, $TTY (default /dev/ttyUSB0, the program's side) and
#   $DEVICE_TTY (the devices' side), with the pty ioctl shim ($SHIM) for Mono's SerialPort;
# - the controllers: the Modbus device stand-in answering from $REGISTERS;
# - the alarm mail server: the SMTP stand-in, saving each mail in $MAILDIR.
# All are stopped when the sourcing shell exits; a line or mail server that is already up (from
# another start) is used as it is.
stubs="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
TTY="${TTY:-/dev/ttyUSB0}"
DEVICE_TTY="${DEVICE_TTY:-/tmp/draneRio-devices}"
REGISTERS="${REGISTERS:-$stubs/registers.txt}"
MAILDIR="${MAILDIR:-/tmp/draneRio-mail}"
SHIM="$stubs/ptyshim.so"
standin_pids=()
trap 'kill "${standin_pids[@]}" 2>/dev/null' EXIT

[ -f "$SHIM" ] || gcc -shared -fPIC -o "$SHIM" "$stubs/ptyshim.c" -ldl

if [ ! -e "$TTY" ]; then
    socat pty,raw,echo=0,link="$TTY" pty,raw,echo=0,link="$DEVICE_TTY" & standin_pids+=($!)
    for i in $(seq 50); do [ -e "$TTY" ] && [ -e "$DEVICE_TTY" ] && break; sleep 0.1; done
    mono "$stubs/ModbusDevice/bin/Debug/ModbusDevice.exe" "$DEVICE_TTY" "$REGISTERS" & standin_pids+=($!)
fi

mkdir -p "$MAILDIR"
# One certificate for every checkout on this machine: cert-sync leaves only the one it is given.
certdir=/tmp/draneRio-mail-cert
cert=$(python3 "$stubs/MailServer/smtp_stub.py" --make-cert --certdir "$certdir")
grep -q '[[:space:]]mail\.alerts\.example\b' /etc/hosts || echo '127.0.0.1 mail.alerts.example' >> /etc/hosts
# cert-sync of Mono 6.8 drops a re-made certificate of the same subject on its first run.
cert-sync --quiet --user "$cert"; cert-sync --quiet --user "$cert"
if ! (exec 3<>/dev/tcp/127.0.0.1/587) 2>/dev/null; then
    python3 "$stubs/MailServer/smtp_stub.py" "$MAILDIR" --certdir "$certdir" 2>/tmp/draneRio-mail.log & standin_pids+=($!)
    for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/587) 2>/dev/null && break; sleep 0.1; done
fi
