#!/bin/bash
# Runs a command in its own mount namespace with a private /dev that holds the usual devices but
# no serial ports, so the device stand-in's link (/dev/ttyUSB0) is the only port the program sees,
# whatever the machine has and whatever other test runs do. Needs root (unshare -m).
set -e
if [ -z "$PRIVATE_DEV" ]; then
    exec env PRIVATE_DEV=1 unshare -m --propagation private "$0" "$@"
fi
old=$(mktemp -d)
mount --rbind /dev "$old"
mount -t tmpfs -o mode=755 tmpfs /dev
for n in null zero random urandom tty full console; do
    if [ -e "$old/$n" ]; then touch "/dev/$n"; mount --bind "$old/$n" "/dev/$n"; fi
done
mkdir /dev/pts /dev/shm
mount --bind "$old/pts" /dev/pts
mount --bind "$old/shm" /dev/shm
ln -s pts/ptmx /dev/ptmx
ln -s /proc/self/fd /dev/fd
exec "$@"
