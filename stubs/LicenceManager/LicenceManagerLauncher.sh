#!/bin/sh
# Stand-in for the outside Licence Manager's LicenceManagerLauncher.exe (not in the repository). It always refuses:
# for -getLicenseInformation:<file> it writes a certificate that is not activated; any other call does nothing.
for a in "$@"; do
  case "$a" in -getLicenseInformation:*) printf '<certificate activated="false"/>' > "${a#-getLicenseInformation:}";; esac
done
exit 0
