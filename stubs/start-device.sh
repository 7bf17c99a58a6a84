#!/bin/bash
# Starts the stand-in for the control unit (stubs/DeviceStandIn: Modbus/TCP port 502 and the unit
# protocol port 50000) inside a network namespace of its own on the documentation address
# 198.51.100.10, reached from this machine through a veth pair (host side 198.51.100.1). The program
# refuses loopback and this machine's own addresses as a terminal address, hence the namespace.
# Needs root (ip netns). Builds the stand-in first when it is missing or older than its sources.
#
#   stubs/start-device.sh [--config <file>]   start (an old stand-in is torn down first)
#   stubs/start-device.sh stop                stop it and remove the namespace
set -e

NS=soltario-dev
HOST_IF=soltario-host
DEV_IF=soltario-dev
HOST_IP=198.51.100.1
DEV_IP=198.51.100.10
HERE="$(cd "$(dirname "$0")" && pwd)"
PROJECT="$HERE/DeviceStandIn"
EXE="$PROJECT/bin/Debug/net48/DeviceStandIn.exe"
LOG=/tmp/soltario-dev.log

stop_device() {
    if ip netns list | grep -qw "$NS"; then
        # Only the stand-in runs inside the namespace.
        for pid in $(ip netns pids "$NS"); do
            kill "$pid" 2>/dev/null || true
        done
        ip netns del "$NS"
    fi
    # Deleting the namespace removes the pair; this covers a half-made one.
    ip link del "$HOST_IF" 2>/dev/null || true
}

if [ "$1" = "stop" ]; then
    stop_device
    echo "Device stand-in stopped."
    exit 0
fi

stop_device

# The pair must not take over a network this machine already uses.
if [ -n "$(ip -4 route show to match "$DEV_IP" | grep -v '^default')" ]; then
    echo "$DEV_IP is already routed on this machine; not starting." >&2
    exit 1
fi

if [ ! -f "$EXE" ] || [ -n "$(find "$PROJECT" -path "$PROJECT/bin" -prune -o -path "$PROJECT/obj" -prune -o -newer "$EXE" -type f -print)" ]; then
    dotnet build "$PROJECT/DeviceStandIn.csproj" -nologo -v q
fi

ip netns add "$NS"
ip link add "$HOST_IF" type veth peer name "$DEV_IF"
ip link set "$DEV_IF" netns "$NS"
ip addr add "$HOST_IP/24" dev "$HOST_IF"
ip link set "$HOST_IF" up
ip netns exec "$NS" ip addr add "$DEV_IP/24" dev "$DEV_IF"
ip netns exec "$NS" ip link set "$DEV_IF" up
ip netns exec "$NS" ip link set lo up

nohup ip netns exec "$NS" mono "$EXE" --listen "$DEV_IP" "$@" > "$LOG" 2>&1 < /dev/null &

# Wait until both ports answer from this side of the pair.
for i in $(seq 1 50); do
    if bash -c "exec 3<>/dev/tcp/$DEV_IP/502 && exec 4<>/dev/tcp/$DEV_IP/50000" 2>/dev/null; then
        echo "Device stand-in running at $DEV_IP (log: $LOG)."
        echo "Enter $DEV_IP as the terminal IP address in the program (subnet mask 255.255.255.0)."
        echo "Passwords in stubs/DeviceStandIn/DeviceConfig.xml: setting 0000, operation 1111."
        echo "Stop it with: $0 stop"
        exit 0
    fi
    sleep 0.2
done
echo "Device stand-in did not start; see $LOG" >&2
cat "$LOG" >&2
exit 1
