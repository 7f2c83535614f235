#!/bin/sh
# Stand-in for the POS machine's D:\ZyPos\Oray\reboot.bat: logs that it ran here.
date >> reboot.log
