#!/usr/bin/env python3
"""Stand-in for the label printer: a listener on 127.0.0.1 that saves each job it receives.

The start command's CUPS queues send their jobs here (device socket://127.0.0.1:PORT). Every
connection is one job, saved as job-<time>-<n>.ps in the jobs folder.
Usage: printer.py PORT JOBS_FOLDER
"""
import os
import socket
import sys
import time

port = int(sys.argv[1])
folder = sys.argv[2]
os.makedirs(folder, exist_ok=True)
server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
server.bind(("127.0.0.1", port))
server.listen(4)
count = 0
while True:
    connection, _ = server.accept()
    count += 1
    name = os.path.join(folder, "job-%s-%d.ps" % (time.strftime("%Y%m%d-%H%M%S"), count))
    with connection, open(name + ".part", "wb") as job:
        while True:
            data = connection.recv(65536)
            if not data:
                break
            job.write(data)
    # a connection that sent nothing (a probe) is no job; a finished job appears under its
    # final name only once it is complete
    if os.path.getsize(name + ".part") == 0:
        os.remove(name + ".part")
    else:
        os.rename(name + ".part", name)
