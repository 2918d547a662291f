#!/usr/bin/env bash
# Stand-in for an NTFS drive (a device these machines lack): makes a small NTFS volume image with
# mkntfs and mounts it with ntfs-3g (streams_interface=windows, so "file:stream" names write
# alternate data streams). Run as root. Usage: mount-volume.sh IMAGE MOUNTPOINT [SIZE]
# The image file is the raw volume that MftDataRead opens (/proc/mounts names it).
set -euo pipefail
img=${1:?image file}; mnt=${2:?mount point}; size=${3:-32M}
mountpoint -q "$mnt" && umount "$mnt"
rm -f "$img"
truncate -s "$size" "$img"
mkntfs -F -f -q "$img"
mkdir -p "$mnt"
ntfs-3g -o streams_interface=windows "$img" "$mnt"
