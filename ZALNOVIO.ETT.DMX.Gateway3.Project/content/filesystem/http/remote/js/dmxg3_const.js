// Placeholder: the gateway's own web files are not part of this repository. Every file below
// filesystem/ is uploaded by the firmware download to the same path on the gateway.
