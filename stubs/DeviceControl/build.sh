#!/bin/sh
# Builds the SDK stand-in with g++ for this machine's architecture: bin/DeviceControl.dll, an ELF
# shared library that Mono loads by the SDK's file name from beside the assemblies.
set -e
cd "$(dirname "$0")"
mkdir -p bin
g++ -std=c++17 -O2 -Wall -shared -fPIC -fvisibility=hidden -o bin/DeviceControl.dll *.cpp -ldl
